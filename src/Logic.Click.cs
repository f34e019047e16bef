/*
 * Converts the number typed in one text box into every other unit of the family named by para when
 * a numbered button is tapped. The digits after the fourth character of the button's name choose
 * the source box, and ValidateInput must accept that index. A switch on the name then rewrites
 * each box i. Most families compute entry × factor[i] ÷ factor[source] from one array per family,
 * while Temperature goes through box 0 with inline offsets and scales. Each result is rounded by
 * the "n3" format and passed through StringFormat. Boxes are written in index order, so any box
 * after the source reads the source's rewritten text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace Converter
{
    public partial class Logic : PhoneApplicationPage
    {
        /// <summary>
        /// The preconditions are on the sender and on shared state. sender must be a Button, and
        /// its Name must be "btn_" plus an integer. textBox must hold at least as many boxes as the
        /// chosen family writes: 12 for Length, 10 for Power, 11 for Area, 13 for Volume and
        /// Pressure, 5 for Temperature, 9 for Weight, 14 for Currency and 8 for Heat. A button
        /// number with no case in the chosen family, such as btn_12 under Length, passes through
        /// every switch and leaves all boxes as they were.
        /// </summary>
        public void Logic_Click(object sender, RoutedEventArgs e)
        {
            // The explicit cast throws InvalidCastException if this handler receives any sender
            // that is not a Button. The same button is used twice below: once for its number and
            // once for the Name that every switch compares against.
            Button button = (Button)sender;
            // Substring(4) keeps everything after the fourth character, so "btn_7" yields 7 and
            // "btn_13" yields 13; the first four characters are never compared with anything.
            // int.Parse throws FormatException when that remainder is not a whole number, and
            // OverflowException when it does not fit in an int. Either exception happens before
            // ValidateInput is called. ValidateInput receives only the index, so whatever it
            // checks is reached through that number.
            bool validate = ValidateInput(int.Parse(button.Name.Substring(4)));
            // A false result ends the click just below. Every double.Parse further down is reached
            // only after a true result. double.Parse throws FormatException on text it cannot
            // read, so anything ValidateInput accepts must also parse as a double in the current
            // culture.
            if (!validate)
            {
                // The dialog offers only OK, so its return value carries no choice and is dropped.
                MessageBox.Show("Please input valid number!", "Oops!", MessageBoxButton.OK);
                // The return comes before any assignment, so a rejected click never leaves the
                // boxes partly converted.
                return;
            }

            // The family blocks are separate if statements, not an else-if chain. para can equal
            // only one of these strings, so at most one block runs, and an unrecognised para ends
            // the click with nothing converted. C# compares strings with == by ordinal equality,
            // so case and spacing must match exactly.
            if (para == "Length")
                switch (button.Name)
                {
                    // Every line of this family has the form box i = entry × lengthes[i] ÷
                    // lengthes[source]. Suppose lengthes[0] is 1 and lengthes[1] is 100: an entry
                    // of 2.5 in box 0 gives box 1 = 2.5 × 100 ÷ 1 = 250, formatted as 250.000.
                    // Only ratios between elements matter, because the source element is always
                    // the divisor. Multiplying the whole array by one constant changes no result.
                    case "btn_0":
                        // Box 0 is both the source and the first target, so it is rewritten before
                        // anything reads it. Boxes 1 to 11 therefore all convert the three-decimal
                        // text rather than what was typed. An entry of 0.0004 becomes 0.000 here,
                        // so unless StringFormat changes the digits, every other box reads zero
                        // whatever the factors are.
                        textBox[0].Text = StringFormat((double.Parse(textBox[0].Text) * lengthes[0] / lengthes[0]).ToString("n3"));
                        // Rounding the source first moves it by less than 0.0005, and each ratio
                        // multiplies that shift. With a ratio of 1000, typed 1.2344 is converted
                        // as 1.234, so box 1 shows 1,234.000 instead of 1,234.400 in a culture
                        // that groups digits with commas.
                        textBox[1].Text = StringFormat((double.Parse(textBox[0].Text) * lengthes[1] / lengthes[0]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[0].Text) * lengthes[2] / lengthes[0]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[0].Text) * lengthes[3] / lengthes[0]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[0].Text) * lengthes[4] / lengthes[0]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[0].Text) * lengthes[5] / lengthes[0]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[0].Text) * lengthes[6] / lengthes[0]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[0].Text) * lengthes[7] / lengthes[0]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[0].Text) * lengthes[8] / lengthes[0]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[0].Text) * lengthes[9] / lengthes[0]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[0].Text) * lengthes[10] / lengthes[0]).ToString("n3"));
                        // Index 11 is the highest Length box, so lengthes and textBox each need at
                        // least 12 elements here. Each assignment takes effect as soon as it runs.
                        // A shorter array therefore throws IndexOutOfRangeException partway
                        // through the case, after the earlier boxes have already been rewritten.
                        textBox[11].Text = StringFormat((double.Parse(textBox[0].Text) * lengthes[11] / lengthes[0]).ToString("n3"));
                        break;
                    // With box 1 as the source, box 0 is computed from the raw entry before the
                    // next line rewrites box 1. Boxes 2 to 11 then read that rewritten text. For a
                    // typed 0.12346, box 0 converts 0.12346 while boxes 2 to 11 convert 0.123. Box
                    // 0 and the rest can therefore disagree beyond the three decimals that are
                    // shown.
                    case "btn_1":
                        textBox[0].Text = StringFormat((double.Parse(textBox[1].Text) * lengthes[0] / lengthes[1]).ToString("n3"));
                        // Multiplying and dividing by the same element leaves the value unchanged,
                        // apart from floating-point error far below the third decimal at ordinary
                        // magnitudes. The real effect of this line is to reformat the entry:
                        // 1234.5678 becomes 1,234.568 in a comma-grouping culture. If lengthes[1]
                        // were zero, 0 ÷ 0 would give NaN rather than an exception, because these
                        // are double operations.
                        textBox[1].Text = StringFormat((double.Parse(textBox[1].Text) * lengthes[1] / lengthes[1]).ToString("n3"));
                        // This and the following lines parse the text just stored in box 1.
                        // double.Parse(string) uses the current culture and allows thousands
                        // separators, so grouped text such as 1,234.568 reads back as 1234.568.
                        // That holds as long as StringFormat returns the number in a form the
                        // culture accepts.
                        textBox[2].Text = StringFormat((double.Parse(textBox[1].Text) * lengthes[2] / lengthes[1]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[1].Text) * lengthes[3] / lengthes[1]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[1].Text) * lengthes[4] / lengthes[1]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[1].Text) * lengthes[5] / lengthes[1]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[1].Text) * lengthes[6] / lengthes[1]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[1].Text) * lengthes[7] / lengthes[1]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[1].Text) * lengthes[8] / lengthes[1]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[1].Text) * lengthes[9] / lengthes[1]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[1].Text) * lengthes[10] / lengthes[1]).ToString("n3"));
                        // Box 11 ends the case, so after a btn_1 click every box holds formatted
                        // text, including the source. A second tap on the same button converts
                        // that rounded text again, not the original entry.
                        textBox[11].Text = StringFormat((double.Parse(textBox[1].Text) * lengthes[11] / lengthes[1]).ToString("n3"));
                        break;
                    case "btn_2":
                        // For btn_2, boxes 0 and 1 use the raw entry. Box 2 is then rewritten,
                        // and boxes 3 to 11 use that rewritten text.
                        textBox[0].Text = StringFormat((double.Parse(textBox[2].Text) * lengthes[0] / lengthes[2]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[2].Text) * lengthes[1] / lengthes[2]).ToString("n3"));
                        // Traced through: typed 2.00049 in box 2 gives boxes 0 and 1 from 2.00049,
                        // and this line stores 2.000. Boxes 3 to 11 then use exactly 2. Each of
                        // them can differ from a straight conversion of the entry by up to 0.0005
                        // times its ratio.
                        textBox[2].Text = StringFormat((double.Parse(textBox[2].Text) * lengthes[2] / lengthes[2]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[2].Text) * lengthes[3] / lengthes[2]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[2].Text) * lengthes[4] / lengthes[2]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[2].Text) * lengthes[5] / lengthes[2]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[2].Text) * lengthes[6] / lengthes[2]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[2].Text) * lengthes[7] / lengthes[2]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[2].Text) * lengthes[8] / lengthes[2]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[2].Text) * lengthes[9] / lengthes[2]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[2].Text) * lengthes[10] / lengthes[2]).ToString("n3"));
                        // As in every Length case, all twelve elements of lengthes are read, not
                        // just the two in one ratio. A missing element therefore breaks this
                        // button too, not only the button for the missing unit.
                        textBox[11].Text = StringFormat((double.Parse(textBox[2].Text) * lengthes[11] / lengthes[2]).ToString("n3"));
                        break;
                    case "btn_3":
                        // For btn_3, boxes 0 to 2 use the raw entry, and boxes 4 to 11 use the
                        // text written back to box 3.
                        textBox[0].Text = StringFormat((double.Parse(textBox[3].Text) * lengthes[0] / lengthes[3]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[3].Text) * lengthes[1] / lengthes[3]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[3].Text) * lengthes[2] / lengthes[3]).ToString("n3"));
                        // A negative entry keeps its sign through the scaling. Typed −3.14159 in
                        // box 3 is rewritten here as −3.142, so with a ratio of 10 box 4 shows
                        // −31.420. Boxes 0 to 2 were computed from the unrounded −3.14159.
                        textBox[3].Text = StringFormat((double.Parse(textBox[3].Text) * lengthes[3] / lengthes[3]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[3].Text) * lengthes[4] / lengthes[3]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[3].Text) * lengthes[5] / lengthes[3]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[3].Text) * lengthes[6] / lengthes[3]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[3].Text) * lengthes[7] / lengthes[3]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[3].Text) * lengthes[8] / lengthes[3]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[3].Text) * lengthes[9] / lengthes[3]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[3].Text) * lengthes[10] / lengthes[3]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[3].Text) * lengthes[11] / lengthes[3]).ToString("n3"));
                        break;
                    case "btn_4":
                        // For btn_4, boxes 0 to 3 use the raw entry, and boxes 5 to 11 use the
                        // text written back to box 4.
                        textBox[0].Text = StringFormat((double.Parse(textBox[4].Text) * lengthes[0] / lengthes[4]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[4].Text) * lengthes[1] / lengthes[4]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[4].Text) * lengthes[2] / lengthes[4]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[4].Text) * lengthes[3] / lengthes[4]).ToString("n3"));
                        // Rounding can carry into a new digit. Typed 999.9996 in box 4 becomes
                        // 1,000.000 here, so boxes 5 to 11 convert 1000 while boxes 0 to 3
                        // converted 999.9996. The extra digit also brings a group separator, and
                        // the parses on the next lines must read it back.
                        textBox[4].Text = StringFormat((double.Parse(textBox[4].Text) * lengthes[4] / lengthes[4]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[4].Text) * lengthes[5] / lengthes[4]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[4].Text) * lengthes[6] / lengthes[4]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[4].Text) * lengthes[7] / lengthes[4]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[4].Text) * lengthes[8] / lengthes[4]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[4].Text) * lengthes[9] / lengthes[4]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[4].Text) * lengthes[10] / lengthes[4]).ToString("n3"));
                        // The last line of the case reads the rewritten source like every line
                        // since box 4's own line. Tapping btn_4 twice in a row without editing
                        // converts 1000 rather than 999.9996 the second time.
                        textBox[11].Text = StringFormat((double.Parse(textBox[4].Text) * lengthes[11] / lengthes[4]).ToString("n3"));
                        break;
                    case "btn_5":
                        // For btn_5, boxes 0 to 4 use the raw entry, and boxes 6 to 11 use the
                        // text written back to box 5.
                        textBox[0].Text = StringFormat((double.Parse(textBox[5].Text) * lengthes[0] / lengthes[5]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[5].Text) * lengthes[1] / lengthes[5]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[5].Text) * lengthes[2] / lengthes[5]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[5].Text) * lengthes[3] / lengthes[5]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[5].Text) * lengthes[4] / lengthes[5]).ToString("n3"));
                        // The self line multiplies before it divides. A very large entry times a
                        // large factor can therefore pass the double range and become infinity
                        // even though the ratio is 1; for example, 1e300 × 1e10 is already beyond
                        // about 1.8e308.
                        textBox[5].Text = StringFormat((double.Parse(textBox[5].Text) * lengthes[5] / lengthes[5]).ToString("n3"));
                        // From box 6 onward the source is the text rewritten on the line above, so
                        // whatever StringFormat returned must still parse. The raw entry is no
                        // longer held anywhere in this case.
                        textBox[6].Text = StringFormat((double.Parse(textBox[5].Text) * lengthes[6] / lengthes[5]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[5].Text) * lengthes[7] / lengthes[5]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[5].Text) * lengthes[8] / lengthes[5]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[5].Text) * lengthes[9] / lengthes[5]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[5].Text) * lengthes[10] / lengthes[5]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[5].Text) * lengthes[11] / lengthes[5]).ToString("n3"));
                        break;
                    case "btn_6":
                        // For btn_6, boxes 0 to 5 use the raw entry, and boxes 7 to 11 use the
                        // text written back to box 6.
                        textBox[0].Text = StringFormat((double.Parse(textBox[6].Text) * lengthes[0] / lengthes[6]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[6].Text) * lengthes[1] / lengthes[6]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[6].Text) * lengthes[2] / lengthes[6]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[6].Text) * lengthes[3] / lengthes[6]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[6].Text) * lengthes[4] / lengthes[6]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[6].Text) * lengthes[5] / lengthes[6]).ToString("n3"));
                        // Box 6 is reformatted in the middle of the sequence: boxes before it read
                        // the raw text, and boxes after it read this result. Moving this line, or
                        // any line in the case, changes which boxes see the rounded value.
                        textBox[6].Text = StringFormat((double.Parse(textBox[6].Text) * lengthes[6] / lengthes[6]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[6].Text) * lengthes[7] / lengthes[6]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[6].Text) * lengthes[8] / lengthes[6]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[6].Text) * lengthes[9] / lengthes[6]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[6].Text) * lengthes[10] / lengthes[6]).ToString("n3"));
                        // The last assignment of the case reads box 6 a seventh time after its
                        // rewrite. Because every line parses the box again rather than holding the
                        // value in a local, each line depends on the current text of box 6.
                        textBox[11].Text = StringFormat((double.Parse(textBox[6].Text) * lengthes[11] / lengthes[6]).ToString("n3"));
                        break;
                    case "btn_7":
                        // For btn_7, boxes 0 to 6 use the raw entry, and boxes 8 to 11 use the
                        // text written back to box 7.
                        textBox[0].Text = StringFormat((double.Parse(textBox[7].Text) * lengthes[0] / lengthes[7]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[7].Text) * lengthes[1] / lengthes[7]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[7].Text) * lengthes[2] / lengthes[7]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[7].Text) * lengthes[3] / lengthes[7]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[7].Text) * lengthes[4] / lengthes[7]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[7].Text) * lengthes[5] / lengthes[7]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[7].Text) * lengthes[6] / lengthes[7]).ToString("n3"));
                        // With the source in box 7, typed 5.5554 is rewritten here as 5.555. With
                        // a ratio of 2, a later box shows 11.110, whereas the same ratio applied
                        // to the raw entry, as for the earlier boxes, gives 11.111.
                        textBox[7].Text = StringFormat((double.Parse(textBox[7].Text) * lengthes[7] / lengthes[7]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[7].Text) * lengthes[8] / lengthes[7]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[7].Text) * lengthes[9] / lengthes[7]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[7].Text) * lengthes[10] / lengthes[7]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[7].Text) * lengthes[11] / lengthes[7]).ToString("n3"));
                        break;
                    case "btn_8":
                        // For btn_8, boxes 0 to 7 use the raw entry, and boxes 9 to 11 use the
                        // text written back to box 8.
                        textBox[0].Text = StringFormat((double.Parse(textBox[8].Text) * lengthes[0] / lengthes[8]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[8].Text) * lengthes[1] / lengthes[8]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[8].Text) * lengthes[2] / lengthes[8]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[8].Text) * lengthes[3] / lengthes[8]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[8].Text) * lengthes[4] / lengthes[8]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[8].Text) * lengthes[5] / lengthes[8]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[8].Text) * lengthes[6] / lengthes[8]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[8].Text) * lengthes[7] / lengthes[8]).ToString("n3"));
                        // An entry of zero gives 0.000 in every box whatever the line order, as
                        // long as lengthes[8] is nonzero. Line order only matters when rounding
                        // changes the source.
                        textBox[8].Text = StringFormat((double.Parse(textBox[8].Text) * lengthes[8] / lengthes[8]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[8].Text) * lengthes[9] / lengthes[8]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[8].Text) * lengthes[10] / lengthes[8]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[8].Text) * lengthes[11] / lengthes[8]).ToString("n3"));
                        break;
                    case "btn_9":
                        // For btn_9, boxes 0 to 8 use the raw entry, and boxes 10 and 11 use the
                        // text written back to box 9.
                        textBox[0].Text = StringFormat((double.Parse(textBox[9].Text) * lengthes[0] / lengthes[9]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[9].Text) * lengthes[1] / lengthes[9]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[9].Text) * lengthes[2] / lengthes[9]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[9].Text) * lengthes[3] / lengthes[9]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[9].Text) * lengthes[4] / lengthes[9]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[9].Text) * lengthes[5] / lengthes[9]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[9].Text) * lengthes[6] / lengthes[9]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[9].Text) * lengthes[7] / lengthes[9]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[9].Text) * lengthes[8] / lengthes[9]).ToString("n3"));
                        // Whole-number entries pass through the self line unchanged in value.
                        // Typed 42 becomes 42.000, and parsing 42.000 gives exactly 42, so boxes
                        // 10 and 11 match a direct conversion of the entry.
                        textBox[9].Text = StringFormat((double.Parse(textBox[9].Text) * lengthes[9] / lengthes[9]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[9].Text) * lengthes[10] / lengthes[9]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[9].Text) * lengthes[11] / lengthes[9]).ToString("n3"));
                        break;
                    case "btn_10":
                        // For btn_10, boxes 0 to 9 use the raw entry, and only box 11 uses the
                        // text written back to box 10.
                        textBox[0].Text = StringFormat((double.Parse(textBox[10].Text) * lengthes[0] / lengthes[10]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[10].Text) * lengthes[1] / lengthes[10]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[10].Text) * lengthes[2] / lengthes[10]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[10].Text) * lengthes[3] / lengthes[10]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[10].Text) * lengthes[4] / lengthes[10]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[10].Text) * lengthes[5] / lengthes[10]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[10].Text) * lengthes[6] / lengthes[10]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[10].Text) * lengthes[7] / lengthes[10]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[10].Text) * lengthes[8] / lengthes[10]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[10].Text) * lengthes[9] / lengthes[10]).ToString("n3"));
                        // Typed 0.00049 in box 10 becomes 0.000 here, which leaves box 11 at zero.
                        // Boxes 0 to 9 show whatever the raw 0.00049 scales to, which can be
                        // nonzero when their ratio is large.
                        textBox[10].Text = StringFormat((double.Parse(textBox[10].Text) * lengthes[10] / lengthes[10]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[10].Text) * lengthes[11] / lengthes[10]).ToString("n3"));
                        break;
                    // In the last Length case every other box is computed before the source is
                    // touched. All of them use the raw entry, and only box 11 itself ends up
                    // rounded, so no Length box mixes raw and rounded inputs here.
                    case "btn_11":
                        textBox[0].Text = StringFormat((double.Parse(textBox[11].Text) * lengthes[0] / lengthes[11]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[11].Text) * lengthes[1] / lengthes[11]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[11].Text) * lengthes[2] / lengthes[11]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[11].Text) * lengthes[3] / lengthes[11]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[11].Text) * lengthes[4] / lengthes[11]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[11].Text) * lengthes[5] / lengthes[11]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[11].Text) * lengthes[6] / lengthes[11]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[11].Text) * lengthes[7] / lengthes[11]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[11].Text) * lengthes[8] / lengthes[11]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[11].Text) * lengthes[9] / lengthes[11]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[11].Text) * lengthes[10] / lengthes[11]).ToString("n3"));
                        // Box 11 is reformatted last and nothing reads it afterwards, so this line
                        // only normalises the display; for example, 0.5 becomes 0.500.
                        textBox[11].Text = StringFormat((double.Parse(textBox[11].Text) * lengthes[11] / lengthes[11]).ToString("n3"));
                        break;
                }

            // Power follows the same entry × powers[i] ÷ powers[source] pattern over ten boxes,
            // indices 0 to 9, so powers needs at least ten elements. A button numbered 10 or
            // higher matches no case here.
            if (para == "Power")
                switch (button.Name)
                {
                    // Suppose powers[0] is 1 and powers[2] is 0.001: 1500 in box 0 gives box 2 =
                    // 1500 × 0.001 ÷ 1 = 1.5, shown as 1.500. The reverse, 1.5 in box 2 with
                    // btn_2, gives box 0 = 1.5 × 1 ÷ 0.001, shown as 1,500.000.
                    case "btn_0":
                        // As in every btn_0 case, the source is rewritten first, so boxes 1 to 9
                        // all convert the three-decimal text. Any typed value with more than three
                        // decimals is in effect rounded before any conversion happens.
                        textBox[0].Text = StringFormat((double.Parse(textBox[0].Text) * powers[0] / powers[0]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[0].Text) * powers[1] / powers[0]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[0].Text) * powers[2] / powers[0]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[0].Text) * powers[3] / powers[0]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[0].Text) * powers[4] / powers[0]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[0].Text) * powers[5] / powers[0]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[0].Text) * powers[6] / powers[0]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[0].Text) * powers[7] / powers[0]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[0].Text) * powers[8] / powers[0]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[0].Text) * powers[9] / powers[0]).ToString("n3"));
                        break;
                    // For source box 1, box 0 alone uses the raw entry. Boxes 2 to 9 read box 1
                    // after the line below rewrites it.
                    case "btn_1":
                        textBox[0].Text = StringFormat((double.Parse(textBox[1].Text) * powers[0] / powers[1]).ToString("n3"));
                        // The same element multiplies and divides here, so the value of powers[1]
                        // never shows in box 1. Only the other boxes depend on it.
                        textBox[1].Text = StringFormat((double.Parse(textBox[1].Text) * powers[1] / powers[1]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[1].Text) * powers[2] / powers[1]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[1].Text) * powers[3] / powers[1]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[1].Text) * powers[4] / powers[1]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[1].Text) * powers[5] / powers[1]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[1].Text) * powers[6] / powers[1]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[1].Text) * powers[7] / powers[1]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[1].Text) * powers[8] / powers[1]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[1].Text) * powers[9] / powers[1]).ToString("n3"));
                        break;
                    // For source box 2, boxes 0 and 1 come from the raw entry and boxes 3 to 9
                    // from the rewritten box 2. With typed 7.77777, the first two convert 7.77777
                    // and the rest convert 7.778.
                    case "btn_2":
                        textBox[0].Text = StringFormat((double.Parse(textBox[2].Text) * powers[0] / powers[2]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[2].Text) * powers[1] / powers[2]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[2].Text) * powers[2] / powers[2]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[2].Text) * powers[3] / powers[2]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[2].Text) * powers[4] / powers[2]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[2].Text) * powers[5] / powers[2]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[2].Text) * powers[6] / powers[2]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[2].Text) * powers[7] / powers[2]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[2].Text) * powers[8] / powers[2]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[2].Text) * powers[9] / powers[2]).ToString("n3"));
                        break;
                    // For source box 3, boxes 0 to 2 use the raw entry and boxes 4 to 9 use the
                    // text this case writes back on its fourth line.
                    case "btn_3":
                        textBox[0].Text = StringFormat((double.Parse(textBox[3].Text) * powers[0] / powers[3]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[3].Text) * powers[1] / powers[3]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[3].Text) * powers[2] / powers[3]).ToString("n3"));
                        // Thousands grouping appears once the rounded source reaches 1000. Typed
                        // 1234.4321 is stored as 1,234.432 in a comma-grouping culture, and boxes
                        // 4 to 9 parse that grouped text.
                        textBox[3].Text = StringFormat((double.Parse(textBox[3].Text) * powers[3] / powers[3]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[3].Text) * powers[4] / powers[3]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[3].Text) * powers[5] / powers[3]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[3].Text) * powers[6] / powers[3]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[3].Text) * powers[7] / powers[3]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[3].Text) * powers[8] / powers[3]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[3].Text) * powers[9] / powers[3]).ToString("n3"));
                        break;
                    // Source box 4 splits the Power boxes: boxes 0 to 3 convert the raw entry and
                    // boxes 5 to 9 the reformatted one.
                    case "btn_4":
                        textBox[0].Text = StringFormat((double.Parse(textBox[4].Text) * powers[0] / powers[4]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[4].Text) * powers[1] / powers[4]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[4].Text) * powers[2] / powers[4]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[4].Text) * powers[3] / powers[4]).ToString("n3"));
                        // If powers[4] were zero, this self line and every other line of this case
                        // would divide by zero. With doubles that yields NaN or infinity, not an
                        // exception, and the n3 format writes the culture's symbol for it instead
                        // of digits.
                        textBox[4].Text = StringFormat((double.Parse(textBox[4].Text) * powers[4] / powers[4]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[4].Text) * powers[5] / powers[4]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[4].Text) * powers[6] / powers[4]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[4].Text) * powers[7] / powers[4]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[4].Text) * powers[8] / powers[4]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[4].Text) * powers[9] / powers[4]).ToString("n3"));
                        break;
                    case "btn_5":
                        // For btn_5, boxes 0 to 4 use the raw entry, and boxes 6 to 9 use the text
                        // written back to box 5.
                        textBox[0].Text = StringFormat((double.Parse(textBox[5].Text) * powers[0] / powers[5]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[5].Text) * powers[1] / powers[5]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[5].Text) * powers[2] / powers[5]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[5].Text) * powers[3] / powers[5]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[5].Text) * powers[4] / powers[5]).ToString("n3"));
                        // An entry typed without a leading zero, such as .5, parses to 0.5 and is
                        // stored here as 0.500. That text, not the original .5, is what boxes 6 to
                        // 9 parse.
                        textBox[5].Text = StringFormat((double.Parse(textBox[5].Text) * powers[5] / powers[5]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[5].Text) * powers[6] / powers[5]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[5].Text) * powers[7] / powers[5]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[5].Text) * powers[8] / powers[5]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[5].Text) * powers[9] / powers[5]).ToString("n3"));
                        break;
                    // For source box 6, boxes 0 to 5 read the raw entry and boxes 7 to 9 the
                    // reformatted box 6.
                    case "btn_6":
                        textBox[0].Text = StringFormat((double.Parse(textBox[6].Text) * powers[0] / powers[6]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[6].Text) * powers[1] / powers[6]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[6].Text) * powers[2] / powers[6]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[6].Text) * powers[3] / powers[6]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[6].Text) * powers[4] / powers[6]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[6].Text) * powers[5] / powers[6]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[6].Text) * powers[6] / powers[6]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[6].Text) * powers[7] / powers[6]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[6].Text) * powers[8] / powers[6]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[6].Text) * powers[9] / powers[6]).ToString("n3"));
                        break;
                    // For source box 7, only boxes 8 and 9 see the rewritten text; boxes 0 to 6
                    // are already set from the raw entry when this case reaches box 7.
                    case "btn_7":
                        textBox[0].Text = StringFormat((double.Parse(textBox[7].Text) * powers[0] / powers[7]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[7].Text) * powers[1] / powers[7]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[7].Text) * powers[2] / powers[7]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[7].Text) * powers[3] / powers[7]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[7].Text) * powers[4] / powers[7]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[7].Text) * powers[5] / powers[7]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[7].Text) * powers[6] / powers[7]).ToString("n3"));
                        // The n3 format rounds to the nearest thousandth, so a rewritten source
                        // differs from the entry by at most 0.0005. Each later box inherits that
                        // difference multiplied by its ratio.
                        textBox[7].Text = StringFormat((double.Parse(textBox[7].Text) * powers[7] / powers[7]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[7].Text) * powers[8] / powers[7]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[7].Text) * powers[9] / powers[7]).ToString("n3"));
                        break;
                    // For source box 8, box 9 is the only target that reads the rewritten box 8.
                    case "btn_8":
                        textBox[0].Text = StringFormat((double.Parse(textBox[8].Text) * powers[0] / powers[8]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[8].Text) * powers[1] / powers[8]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[8].Text) * powers[2] / powers[8]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[8].Text) * powers[3] / powers[8]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[8].Text) * powers[4] / powers[8]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[8].Text) * powers[5] / powers[8]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[8].Text) * powers[6] / powers[8]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[8].Text) * powers[7] / powers[8]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[8].Text) * powers[8] / powers[8]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[8].Text) * powers[9] / powers[8]).ToString("n3"));
                        break;
                    case "btn_9":
                        // For the last power unit, boxes 0 to 8 are all computed from the raw
                        // entry before the source box is reformatted.
                        textBox[0].Text = StringFormat((double.Parse(textBox[9].Text) * powers[0] / powers[9]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[9].Text) * powers[1] / powers[9]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[9].Text) * powers[2] / powers[9]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[9].Text) * powers[3] / powers[9]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[9].Text) * powers[4] / powers[9]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[9].Text) * powers[5] / powers[9]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[9].Text) * powers[6] / powers[9]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[9].Text) * powers[7] / powers[9]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[9].Text) * powers[8] / powers[9]).ToString("n3"));
                        // Box 9 is rewritten last and nothing reads it afterwards, so every Power
                        // box in this case comes from the same raw value.
                        textBox[9].Text = StringFormat((double.Parse(textBox[9].Text) * powers[9] / powers[9]).ToString("n3"));
                        break;
                }

            // Area has eleven boxes, indices 0 to 10, converted as entry × areas[i] ÷
            // areas[source]. areas therefore needs at least eleven elements, and btn_11 or higher
            // matches no case.
            if (para == "Area")
                switch (button.Name)
                {
                    // Suppose areas[0] is 1 and areas[1] is 10000: 0.25 in box 0 gives box 1 =
                    // 0.25 × 10000 ÷ 1 = 2500, shown as 2,500.000 where commas group digits.
                    case "btn_0":
                        // The source is rewritten before any other box is computed, so a typed
                        // 0.12349 is converted as 0.123 by every other Area box.
                        textBox[0].Text = StringFormat((double.Parse(textBox[0].Text) * areas[0] / areas[0]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[0].Text) * areas[1] / areas[0]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[0].Text) * areas[2] / areas[0]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[0].Text) * areas[3] / areas[0]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[0].Text) * areas[4] / areas[0]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[0].Text) * areas[5] / areas[0]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[0].Text) * areas[6] / areas[0]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[0].Text) * areas[7] / areas[0]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[0].Text) * areas[8] / areas[0]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[0].Text) * areas[9] / areas[0]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[0].Text) * areas[10] / areas[0]).ToString("n3"));
                        break;
                    // For source box 1, box 0 takes the raw entry and boxes 2 to 10 the
                    // reformatted box 1. With the factors assumed above, 2500 in box 1 gives box 0
                    // = 2500 × 1 ÷ 10000 = 0.25.
                    case "btn_1":
                        textBox[0].Text = StringFormat((double.Parse(textBox[1].Text) * areas[0] / areas[1]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[1].Text) * areas[1] / areas[1]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[1].Text) * areas[2] / areas[1]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[1].Text) * areas[3] / areas[1]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[1].Text) * areas[4] / areas[1]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[1].Text) * areas[5] / areas[1]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[1].Text) * areas[6] / areas[1]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[1].Text) * areas[7] / areas[1]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[1].Text) * areas[8] / areas[1]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[1].Text) * areas[9] / areas[1]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[1].Text) * areas[10] / areas[1]).ToString("n3"));
                        break;
                    // For source box 2, boxes 0 and 1 are computed from the raw entry and boxes 3
                    // to 10 from the reformatted one.
                    case "btn_2":
                        textBox[0].Text = StringFormat((double.Parse(textBox[2].Text) * areas[0] / areas[2]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[2].Text) * areas[1] / areas[2]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[2].Text) * areas[2] / areas[2]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[2].Text) * areas[3] / areas[2]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[2].Text) * areas[4] / areas[2]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[2].Text) * areas[5] / areas[2]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[2].Text) * areas[6] / areas[2]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[2].Text) * areas[7] / areas[2]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[2].Text) * areas[8] / areas[2]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[2].Text) * areas[9] / areas[2]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[2].Text) * areas[10] / areas[2]).ToString("n3"));
                        break;
                    // For source box 3, boxes 0 to 2 use the raw entry and boxes 4 to 10 the text
                    // written back on this case's fourth line.
                    case "btn_3":
                        textBox[0].Text = StringFormat((double.Parse(textBox[3].Text) * areas[0] / areas[3]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[3].Text) * areas[1] / areas[3]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[3].Text) * areas[2] / areas[3]).ToString("n3"));
                        // Large values keep every integer digit and gain grouping. 12345678.9
                        // becomes 12,345,678.900, and parsing it back gives the same number to the
                        // shown precision.
                        textBox[3].Text = StringFormat((double.Parse(textBox[3].Text) * areas[3] / areas[3]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[3].Text) * areas[4] / areas[3]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[3].Text) * areas[5] / areas[3]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[3].Text) * areas[6] / areas[3]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[3].Text) * areas[7] / areas[3]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[3].Text) * areas[8] / areas[3]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[3].Text) * areas[9] / areas[3]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[3].Text) * areas[10] / areas[3]).ToString("n3"));
                        break;
                    // For source box 4, boxes 0 to 3 use the raw entry and boxes 5 to 10 the
                    // reformatted one.
                    case "btn_4":
                        textBox[0].Text = StringFormat((double.Parse(textBox[4].Text) * areas[0] / areas[4]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[4].Text) * areas[1] / areas[4]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[4].Text) * areas[2] / areas[4]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[4].Text) * areas[3] / areas[4]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[4].Text) * areas[4] / areas[4]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[4].Text) * areas[5] / areas[4]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[4].Text) * areas[6] / areas[4]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[4].Text) * areas[7] / areas[4]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[4].Text) * areas[8] / areas[4]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[4].Text) * areas[9] / areas[4]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[4].Text) * areas[10] / areas[4]).ToString("n3"));
                        break;
                    case "btn_5":
                        // For btn_5, boxes 0 to 4 use the raw entry, and boxes 6 to 10 use the
                        // text written back to box 5.
                        textBox[0].Text = StringFormat((double.Parse(textBox[5].Text) * areas[0] / areas[5]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[5].Text) * areas[1] / areas[5]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[5].Text) * areas[2] / areas[5]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[5].Text) * areas[3] / areas[5]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[5].Text) * areas[4] / areas[5]).ToString("n3"));
                        // When the entry already has three or fewer decimals, the rewritten text
                        // parses back to the same value, so boxes 6 to 10 agree with a direct
                        // conversion. Only longer entries such as 4.56789, stored as 4.568, make a
                        // difference.
                        textBox[5].Text = StringFormat((double.Parse(textBox[5].Text) * areas[5] / areas[5]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[5].Text) * areas[6] / areas[5]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[5].Text) * areas[7] / areas[5]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[5].Text) * areas[8] / areas[5]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[5].Text) * areas[9] / areas[5]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[5].Text) * areas[10] / areas[5]).ToString("n3"));
                        break;
                    // For source box 6, boxes 0 to 5 use the raw entry and boxes 7 to 10 the new
                    // text of box 6.
                    case "btn_6":
                        textBox[0].Text = StringFormat((double.Parse(textBox[6].Text) * areas[0] / areas[6]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[6].Text) * areas[1] / areas[6]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[6].Text) * areas[2] / areas[6]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[6].Text) * areas[3] / areas[6]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[6].Text) * areas[4] / areas[6]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[6].Text) * areas[5] / areas[6]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[6].Text) * areas[6] / areas[6]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[6].Text) * areas[7] / areas[6]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[6].Text) * areas[8] / areas[6]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[6].Text) * areas[9] / areas[6]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[6].Text) * areas[10] / areas[6]).ToString("n3"));
                        break;
                    // For source box 7, boxes 0 to 6 use the raw entry and boxes 8 to 10 the
                    // reformatted one.
                    case "btn_7":
                        textBox[0].Text = StringFormat((double.Parse(textBox[7].Text) * areas[0] / areas[7]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[7].Text) * areas[1] / areas[7]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[7].Text) * areas[2] / areas[7]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[7].Text) * areas[3] / areas[7]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[7].Text) * areas[4] / areas[7]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[7].Text) * areas[5] / areas[7]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[7].Text) * areas[6] / areas[7]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[7].Text) * areas[7] / areas[7]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[7].Text) * areas[8] / areas[7]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[7].Text) * areas[9] / areas[7]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[7].Text) * areas[10] / areas[7]).ToString("n3"));
                        break;
                    // For source box 8, boxes 9 and 10 read the reformatted box 8; the earlier
                    // nine boxes used the typed text.
                    case "btn_8":
                        textBox[0].Text = StringFormat((double.Parse(textBox[8].Text) * areas[0] / areas[8]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[8].Text) * areas[1] / areas[8]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[8].Text) * areas[2] / areas[8]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[8].Text) * areas[3] / areas[8]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[8].Text) * areas[4] / areas[8]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[8].Text) * areas[5] / areas[8]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[8].Text) * areas[6] / areas[8]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[8].Text) * areas[7] / areas[8]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[8].Text) * areas[8] / areas[8]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[8].Text) * areas[9] / areas[8]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[8].Text) * areas[10] / areas[8]).ToString("n3"));
                        break;
                    // For source box 9, only box 10 reads the rewritten source.
                    case "btn_9":
                        textBox[0].Text = StringFormat((double.Parse(textBox[9].Text) * areas[0] / areas[9]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[9].Text) * areas[1] / areas[9]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[9].Text) * areas[2] / areas[9]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[9].Text) * areas[3] / areas[9]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[9].Text) * areas[4] / areas[9]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[9].Text) * areas[5] / areas[9]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[9].Text) * areas[6] / areas[9]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[9].Text) * areas[7] / areas[9]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[9].Text) * areas[8] / areas[9]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[9].Text) * areas[9] / areas[9]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[9].Text) * areas[10] / areas[9]).ToString("n3"));
                        break;
                    case "btn_10":
                        // For the last area unit, boxes 0 to 9 are computed from the raw entry
                        // before the source box is reformatted.
                        textBox[0].Text = StringFormat((double.Parse(textBox[10].Text) * areas[0] / areas[10]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[10].Text) * areas[1] / areas[10]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[10].Text) * areas[2] / areas[10]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[10].Text) * areas[3] / areas[10]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[10].Text) * areas[4] / areas[10]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[10].Text) * areas[5] / areas[10]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[10].Text) * areas[6] / areas[10]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[10].Text) * areas[7] / areas[10]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[10].Text) * areas[8] / areas[10]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[10].Text) * areas[9] / areas[10]).ToString("n3"));
                        // The final self line formats box 10 and nothing reads it afterwards, so
                        // this case converts every Area box from the same raw value.
                        textBox[10].Text = StringFormat((double.Parse(textBox[10].Text) * areas[10] / areas[10]).ToString("n3"));
                        break;
                }

            // Volume has thirteen boxes, indices 0 to 12, converted as entry × volumes[i] ÷
            // volumes[source]. volumes needs at least thirteen elements, and the same thirteen-box
            // layout is used by Pressure.
            if (para == "Volume")
                switch (button.Name)
                {
                    // Suppose volumes[0] is 1 and volumes[5] is 1000: 2 in box 0 gives box 5 =
                    // 2000, shown as 2,000.000. With btn_5, 2000 in box 5 gives box 0 = 2000 × 1 ÷
                    // 1000 = 2.
                    case "btn_0":
                        // Rewriting box 0 first means all twelve targets share one rounded input;
                        // for example, typed 9.87654 is converted as 9.877 everywhere.
                        textBox[0].Text = StringFormat((double.Parse(textBox[0].Text) * volumes[0] / volumes[0]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[0].Text) * volumes[1] / volumes[0]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[0].Text) * volumes[2] / volumes[0]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[0].Text) * volumes[3] / volumes[0]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[0].Text) * volumes[4] / volumes[0]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[0].Text) * volumes[5] / volumes[0]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[0].Text) * volumes[6] / volumes[0]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[0].Text) * volumes[7] / volumes[0]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[0].Text) * volumes[8] / volumes[0]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[0].Text) * volumes[9] / volumes[0]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[0].Text) * volumes[10] / volumes[0]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[0].Text) * volumes[11] / volumes[0]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[0].Text) * volumes[12] / volumes[0]).ToString("n3"));
                        break;
                    // For source box 1, box 0 is computed from the raw entry and boxes 2 to 12
                    // from the rewritten box 1.
                    case "btn_1":
                        textBox[0].Text = StringFormat((double.Parse(textBox[1].Text) * volumes[0] / volumes[1]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[1].Text) * volumes[1] / volumes[1]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[1].Text) * volumes[2] / volumes[1]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[1].Text) * volumes[3] / volumes[1]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[1].Text) * volumes[4] / volumes[1]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[1].Text) * volumes[5] / volumes[1]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[1].Text) * volumes[6] / volumes[1]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[1].Text) * volumes[7] / volumes[1]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[1].Text) * volumes[8] / volumes[1]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[1].Text) * volumes[9] / volumes[1]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[1].Text) * volumes[10] / volumes[1]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[1].Text) * volumes[11] / volumes[1]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[1].Text) * volumes[12] / volumes[1]).ToString("n3"));
                        break;
                    // For source box 2, boxes 0 and 1 use the raw entry and boxes 3 to 12 the
                    // reformatted one.
                    case "btn_2":
                        textBox[0].Text = StringFormat((double.Parse(textBox[2].Text) * volumes[0] / volumes[2]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[2].Text) * volumes[1] / volumes[2]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[2].Text) * volumes[2] / volumes[2]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[2].Text) * volumes[3] / volumes[2]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[2].Text) * volumes[4] / volumes[2]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[2].Text) * volumes[5] / volumes[2]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[2].Text) * volumes[6] / volumes[2]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[2].Text) * volumes[7] / volumes[2]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[2].Text) * volumes[8] / volumes[2]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[2].Text) * volumes[9] / volumes[2]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[2].Text) * volumes[10] / volumes[2]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[2].Text) * volumes[11] / volumes[2]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[2].Text) * volumes[12] / volumes[2]).ToString("n3"));
                        break;
                    // For source box 3, boxes 0 to 2 use the raw entry and boxes 4 to 12 the
                    // reformatted one.
                    case "btn_3":
                        textBox[0].Text = StringFormat((double.Parse(textBox[3].Text) * volumes[0] / volumes[3]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[3].Text) * volumes[1] / volumes[3]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[3].Text) * volumes[2] / volumes[3]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[3].Text) * volumes[3] / volumes[3]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[3].Text) * volumes[4] / volumes[3]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[3].Text) * volumes[5] / volumes[3]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[3].Text) * volumes[6] / volumes[3]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[3].Text) * volumes[7] / volumes[3]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[3].Text) * volumes[8] / volumes[3]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[3].Text) * volumes[9] / volumes[3]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[3].Text) * volumes[10] / volumes[3]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[3].Text) * volumes[11] / volumes[3]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[3].Text) * volumes[12] / volumes[3]).ToString("n3"));
                        break;
                    // For source box 4, boxes 0 to 3 use the raw entry and boxes 5 to 12 the
                    // reformatted one.
                    case "btn_4":
                        textBox[0].Text = StringFormat((double.Parse(textBox[4].Text) * volumes[0] / volumes[4]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[4].Text) * volumes[1] / volumes[4]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[4].Text) * volumes[2] / volumes[4]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[4].Text) * volumes[3] / volumes[4]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[4].Text) * volumes[4] / volumes[4]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[4].Text) * volumes[5] / volumes[4]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[4].Text) * volumes[6] / volumes[4]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[4].Text) * volumes[7] / volumes[4]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[4].Text) * volumes[8] / volumes[4]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[4].Text) * volumes[9] / volumes[4]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[4].Text) * volumes[10] / volumes[4]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[4].Text) * volumes[11] / volumes[4]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[4].Text) * volumes[12] / volumes[4]).ToString("n3"));
                        break;
                    // For source box 5, boxes 0 to 4 use the raw entry and boxes 6 to 12 the
                    // reformatted one. Using the factors assumed at btn_0, 2000.0004 in box 5
                    // gives box 0 = 2.000 from the raw text, and box 5 is stored as 2,000.000.
                    case "btn_5":
                        textBox[0].Text = StringFormat((double.Parse(textBox[5].Text) * volumes[0] / volumes[5]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[5].Text) * volumes[1] / volumes[5]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[5].Text) * volumes[2] / volumes[5]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[5].Text) * volumes[3] / volumes[5]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[5].Text) * volumes[4] / volumes[5]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[5].Text) * volumes[5] / volumes[5]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[5].Text) * volumes[6] / volumes[5]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[5].Text) * volumes[7] / volumes[5]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[5].Text) * volumes[8] / volumes[5]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[5].Text) * volumes[9] / volumes[5]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[5].Text) * volumes[10] / volumes[5]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[5].Text) * volumes[11] / volumes[5]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[5].Text) * volumes[12] / volumes[5]).ToString("n3"));
                        break;
                    case "btn_6":
                        // For btn_6, boxes 0 to 5 use the raw entry, and boxes 7 to 12 use the
                        // text written back to box 6.
                        textBox[0].Text = StringFormat((double.Parse(textBox[6].Text) * volumes[0] / volumes[6]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[6].Text) * volumes[1] / volumes[6]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[6].Text) * volumes[2] / volumes[6]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[6].Text) * volumes[3] / volumes[6]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[6].Text) * volumes[4] / volumes[6]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[6].Text) * volumes[5] / volumes[6]).ToString("n3"));
                        // An entry of 1e-5 is written back here as 0.000, so boxes 7 to 12 all
                        // become 0.000. Boxes 0 to 5 scale the raw 1e-5, and a large enough ratio
                        // can still show digits there.
                        textBox[6].Text = StringFormat((double.Parse(textBox[6].Text) * volumes[6] / volumes[6]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[6].Text) * volumes[7] / volumes[6]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[6].Text) * volumes[8] / volumes[6]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[6].Text) * volumes[9] / volumes[6]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[6].Text) * volumes[10] / volumes[6]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[6].Text) * volumes[11] / volumes[6]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[6].Text) * volumes[12] / volumes[6]).ToString("n3"));
                        break;
                    // For source box 7, boxes 0 to 6 use the raw entry and boxes 8 to 12 the
                    // reformatted one.
                    case "btn_7":
                        textBox[0].Text = StringFormat((double.Parse(textBox[7].Text) * volumes[0] / volumes[7]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[7].Text) * volumes[1] / volumes[7]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[7].Text) * volumes[2] / volumes[7]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[7].Text) * volumes[3] / volumes[7]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[7].Text) * volumes[4] / volumes[7]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[7].Text) * volumes[5] / volumes[7]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[7].Text) * volumes[6] / volumes[7]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[7].Text) * volumes[7] / volumes[7]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[7].Text) * volumes[8] / volumes[7]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[7].Text) * volumes[9] / volumes[7]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[7].Text) * volumes[10] / volumes[7]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[7].Text) * volumes[11] / volumes[7]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[7].Text) * volumes[12] / volumes[7]).ToString("n3"));
                        break;
                    // For source box 8, boxes 0 to 7 use the raw entry and boxes 9 to 12 the
                    // reformatted one.
                    case "btn_8":
                        textBox[0].Text = StringFormat((double.Parse(textBox[8].Text) * volumes[0] / volumes[8]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[8].Text) * volumes[1] / volumes[8]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[8].Text) * volumes[2] / volumes[8]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[8].Text) * volumes[3] / volumes[8]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[8].Text) * volumes[4] / volumes[8]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[8].Text) * volumes[5] / volumes[8]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[8].Text) * volumes[6] / volumes[8]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[8].Text) * volumes[7] / volumes[8]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[8].Text) * volumes[8] / volumes[8]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[8].Text) * volumes[9] / volumes[8]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[8].Text) * volumes[10] / volumes[8]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[8].Text) * volumes[11] / volumes[8]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[8].Text) * volumes[12] / volumes[8]).ToString("n3"));
                        break;
                    // For source box 9, boxes 0 to 8 use the raw entry and boxes 10 to 12 the
                    // reformatted one.
                    case "btn_9":
                        textBox[0].Text = StringFormat((double.Parse(textBox[9].Text) * volumes[0] / volumes[9]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[9].Text) * volumes[1] / volumes[9]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[9].Text) * volumes[2] / volumes[9]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[9].Text) * volumes[3] / volumes[9]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[9].Text) * volumes[4] / volumes[9]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[9].Text) * volumes[5] / volumes[9]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[9].Text) * volumes[6] / volumes[9]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[9].Text) * volumes[7] / volumes[9]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[9].Text) * volumes[8] / volumes[9]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[9].Text) * volumes[9] / volumes[9]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[9].Text) * volumes[10] / volumes[9]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[9].Text) * volumes[11] / volumes[9]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[9].Text) * volumes[12] / volumes[9]).ToString("n3"));
                        break;
                    // For source box 10, boxes 0 to 9 use the raw entry and boxes 11 and 12 the
                    // reformatted one.
                    case "btn_10":
                        textBox[0].Text = StringFormat((double.Parse(textBox[10].Text) * volumes[0] / volumes[10]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[10].Text) * volumes[1] / volumes[10]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[10].Text) * volumes[2] / volumes[10]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[10].Text) * volumes[3] / volumes[10]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[10].Text) * volumes[4] / volumes[10]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[10].Text) * volumes[5] / volumes[10]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[10].Text) * volumes[6] / volumes[10]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[10].Text) * volumes[7] / volumes[10]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[10].Text) * volumes[8] / volumes[10]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[10].Text) * volumes[9] / volumes[10]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[10].Text) * volumes[10] / volumes[10]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[10].Text) * volumes[11] / volumes[10]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[10].Text) * volumes[12] / volumes[10]).ToString("n3"));
                        break;
                    // For source box 11, only box 12 reads the rewritten box 11.
                    case "btn_11":
                        textBox[0].Text = StringFormat((double.Parse(textBox[11].Text) * volumes[0] / volumes[11]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[11].Text) * volumes[1] / volumes[11]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[11].Text) * volumes[2] / volumes[11]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[11].Text) * volumes[3] / volumes[11]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[11].Text) * volumes[4] / volumes[11]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[11].Text) * volumes[5] / volumes[11]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[11].Text) * volumes[6] / volumes[11]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[11].Text) * volumes[7] / volumes[11]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[11].Text) * volumes[8] / volumes[11]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[11].Text) * volumes[9] / volumes[11]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[11].Text) * volumes[10] / volumes[11]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[11].Text) * volumes[11] / volumes[11]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[11].Text) * volumes[12] / volumes[11]).ToString("n3"));
                        break;
                    case "btn_12":
                        // For the last volume unit, boxes 0 to 11 are computed from the raw entry
                        // before the source box is reformatted.
                        textBox[0].Text = StringFormat((double.Parse(textBox[12].Text) * volumes[0] / volumes[12]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[12].Text) * volumes[1] / volumes[12]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[12].Text) * volumes[2] / volumes[12]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[12].Text) * volumes[3] / volumes[12]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[12].Text) * volumes[4] / volumes[12]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[12].Text) * volumes[5] / volumes[12]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[12].Text) * volumes[6] / volumes[12]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[12].Text) * volumes[7] / volumes[12]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[12].Text) * volumes[8] / volumes[12]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[12].Text) * volumes[9] / volumes[12]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[12].Text) * volumes[10] / volumes[12]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[12].Text) * volumes[11] / volumes[12]).ToString("n3"));
                        // Box 12 is the last Volume index. Nothing after this line reads it, so a
                        // btn_12 click gives every target the unrounded entry.
                        textBox[12].Text = StringFormat((double.Parse(textBox[12].Text) * volumes[12] / volumes[12]).ToString("n3"));
                        break;
                }

            // Pressure uses the same thirteen-box layout as Volume, with pressures as the factor
            // array, so pressures needs at least thirteen elements. Only the array differs between
            // the two blocks.
            if (para == "Pressure")
                switch (button.Name)
                {
                    // Suppose pressures[0] is 1 and pressures[3] is 0.01: 250 in box 0 gives box 3
                    // = 250 × 0.01 ÷ 1 = 2.5, shown as 2.500. The rewritten box 0 feeds all twelve
                    // targets.
                    case "btn_0":
                        // The source is rounded before any target is computed. A typed 101.3254
                        // becomes 101.325, and every Pressure box then scales 101.325.
                        textBox[0].Text = StringFormat((double.Parse(textBox[0].Text) * pressures[0] / pressures[0]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[0].Text) * pressures[1] / pressures[0]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[0].Text) * pressures[2] / pressures[0]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[0].Text) * pressures[3] / pressures[0]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[0].Text) * pressures[4] / pressures[0]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[0].Text) * pressures[5] / pressures[0]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[0].Text) * pressures[6] / pressures[0]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[0].Text) * pressures[7] / pressures[0]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[0].Text) * pressures[8] / pressures[0]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[0].Text) * pressures[9] / pressures[0]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[0].Text) * pressures[10] / pressures[0]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[0].Text) * pressures[11] / pressures[0]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[0].Text) * pressures[12] / pressures[0]).ToString("n3"));
                        break;
                    // For source box 1, box 0 converts the raw entry and boxes 2 to 12 read box 1
                    // after its rewrite on the following line.
                    case "btn_1":
                        textBox[0].Text = StringFormat((double.Parse(textBox[1].Text) * pressures[0] / pressures[1]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[1].Text) * pressures[1] / pressures[1]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[1].Text) * pressures[2] / pressures[1]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[1].Text) * pressures[3] / pressures[1]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[1].Text) * pressures[4] / pressures[1]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[1].Text) * pressures[5] / pressures[1]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[1].Text) * pressures[6] / pressures[1]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[1].Text) * pressures[7] / pressures[1]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[1].Text) * pressures[8] / pressures[1]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[1].Text) * pressures[9] / pressures[1]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[1].Text) * pressures[10] / pressures[1]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[1].Text) * pressures[11] / pressures[1]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[1].Text) * pressures[12] / pressures[1]).ToString("n3"));
                        break;
                    // For source box 2, boxes 0 and 1 are set from the raw entry and boxes 3 to 12
                    // from the reformatted text.
                    case "btn_2":
                        textBox[0].Text = StringFormat((double.Parse(textBox[2].Text) * pressures[0] / pressures[2]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[2].Text) * pressures[1] / pressures[2]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[2].Text) * pressures[2] / pressures[2]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[2].Text) * pressures[3] / pressures[2]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[2].Text) * pressures[4] / pressures[2]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[2].Text) * pressures[5] / pressures[2]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[2].Text) * pressures[6] / pressures[2]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[2].Text) * pressures[7] / pressures[2]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[2].Text) * pressures[8] / pressures[2]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[2].Text) * pressures[9] / pressures[2]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[2].Text) * pressures[10] / pressures[2]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[2].Text) * pressures[11] / pressures[2]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[2].Text) * pressures[12] / pressures[2]).ToString("n3"));
                        break;
                    // For source box 3, boxes 0 to 2 come from the raw entry and boxes 4 to 12
                    // from the reformatted one. With the factors assumed at btn_0, 2.5 in box 3
                    // gives box 0 = 2.5 × 1 ÷ 0.01, shown as 250.000.
                    case "btn_3":
                        textBox[0].Text = StringFormat((double.Parse(textBox[3].Text) * pressures[0] / pressures[3]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[3].Text) * pressures[1] / pressures[3]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[3].Text) * pressures[2] / pressures[3]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[3].Text) * pressures[3] / pressures[3]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[3].Text) * pressures[4] / pressures[3]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[3].Text) * pressures[5] / pressures[3]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[3].Text) * pressures[6] / pressures[3]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[3].Text) * pressures[7] / pressures[3]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[3].Text) * pressures[8] / pressures[3]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[3].Text) * pressures[9] / pressures[3]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[3].Text) * pressures[10] / pressures[3]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[3].Text) * pressures[11] / pressures[3]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[3].Text) * pressures[12] / pressures[3]).ToString("n3"));
                        break;
                    // For source box 4, boxes 0 to 3 use the raw entry and boxes 5 to 12 the text
                    // written back to box 4.
                    case "btn_4":
                        textBox[0].Text = StringFormat((double.Parse(textBox[4].Text) * pressures[0] / pressures[4]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[4].Text) * pressures[1] / pressures[4]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[4].Text) * pressures[2] / pressures[4]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[4].Text) * pressures[3] / pressures[4]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[4].Text) * pressures[4] / pressures[4]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[4].Text) * pressures[5] / pressures[4]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[4].Text) * pressures[6] / pressures[4]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[4].Text) * pressures[7] / pressures[4]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[4].Text) * pressures[8] / pressures[4]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[4].Text) * pressures[9] / pressures[4]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[4].Text) * pressures[10] / pressures[4]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[4].Text) * pressures[11] / pressures[4]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[4].Text) * pressures[12] / pressures[4]).ToString("n3"));
                        break;
                    // For source box 5, boxes 0 to 4 use the raw entry and boxes 6 to 12 the text
                    // written back to box 5.
                    case "btn_5":
                        textBox[0].Text = StringFormat((double.Parse(textBox[5].Text) * pressures[0] / pressures[5]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[5].Text) * pressures[1] / pressures[5]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[5].Text) * pressures[2] / pressures[5]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[5].Text) * pressures[3] / pressures[5]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[5].Text) * pressures[4] / pressures[5]).ToString("n3"));
                        // A negative entry such as −12.34567 is written back as −12.346, and the
                        // remaining boxes scale that signed value. The conversions are pure ratios
                        // with no offset, so the sign is never changed by this block.
                        textBox[5].Text = StringFormat((double.Parse(textBox[5].Text) * pressures[5] / pressures[5]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[5].Text) * pressures[6] / pressures[5]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[5].Text) * pressures[7] / pressures[5]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[5].Text) * pressures[8] / pressures[5]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[5].Text) * pressures[9] / pressures[5]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[5].Text) * pressures[10] / pressures[5]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[5].Text) * pressures[11] / pressures[5]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[5].Text) * pressures[12] / pressures[5]).ToString("n3"));
                        break;
                    case "btn_6":
                        // For btn_6, boxes 0 to 5 use the raw entry, and boxes 7 to 12 use the
                        // text written back to box 6.
                        textBox[0].Text = StringFormat((double.Parse(textBox[6].Text) * pressures[0] / pressures[6]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[6].Text) * pressures[1] / pressures[6]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[6].Text) * pressures[2] / pressures[6]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[6].Text) * pressures[3] / pressures[6]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[6].Text) * pressures[4] / pressures[6]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[6].Text) * pressures[5] / pressures[6]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[6].Text) * pressures[6] / pressures[6]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[6].Text) * pressures[7] / pressures[6]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[6].Text) * pressures[8] / pressures[6]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[6].Text) * pressures[9] / pressures[6]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[6].Text) * pressures[10] / pressures[6]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[6].Text) * pressures[11] / pressures[6]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[6].Text) * pressures[12] / pressures[6]).ToString("n3"));
                        break;
                    // For source box 7, boxes 0 to 6 come from the raw entry and boxes 8 to 12
                    // from the rewritten source.
                    case "btn_7":
                        textBox[0].Text = StringFormat((double.Parse(textBox[7].Text) * pressures[0] / pressures[7]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[7].Text) * pressures[1] / pressures[7]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[7].Text) * pressures[2] / pressures[7]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[7].Text) * pressures[3] / pressures[7]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[7].Text) * pressures[4] / pressures[7]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[7].Text) * pressures[5] / pressures[7]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[7].Text) * pressures[6] / pressures[7]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[7].Text) * pressures[7] / pressures[7]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[7].Text) * pressures[8] / pressures[7]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[7].Text) * pressures[9] / pressures[7]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[7].Text) * pressures[10] / pressures[7]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[7].Text) * pressures[11] / pressures[7]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[7].Text) * pressures[12] / pressures[7]).ToString("n3"));
                        break;
                    // For source box 8, boxes 0 to 7 come from the raw entry and boxes 9 to 12
                    // from the rewritten source.
                    case "btn_8":
                        textBox[0].Text = StringFormat((double.Parse(textBox[8].Text) * pressures[0] / pressures[8]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[8].Text) * pressures[1] / pressures[8]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[8].Text) * pressures[2] / pressures[8]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[8].Text) * pressures[3] / pressures[8]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[8].Text) * pressures[4] / pressures[8]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[8].Text) * pressures[5] / pressures[8]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[8].Text) * pressures[6] / pressures[8]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[8].Text) * pressures[7] / pressures[8]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[8].Text) * pressures[8] / pressures[8]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[8].Text) * pressures[9] / pressures[8]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[8].Text) * pressures[10] / pressures[8]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[8].Text) * pressures[11] / pressures[8]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[8].Text) * pressures[12] / pressures[8]).ToString("n3"));
                        break;
                    // For source box 9, boxes 0 to 8 come from the raw entry and boxes 10 to 12
                    // from the rewritten source.
                    case "btn_9":
                        textBox[0].Text = StringFormat((double.Parse(textBox[9].Text) * pressures[0] / pressures[9]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[9].Text) * pressures[1] / pressures[9]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[9].Text) * pressures[2] / pressures[9]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[9].Text) * pressures[3] / pressures[9]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[9].Text) * pressures[4] / pressures[9]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[9].Text) * pressures[5] / pressures[9]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[9].Text) * pressures[6] / pressures[9]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[9].Text) * pressures[7] / pressures[9]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[9].Text) * pressures[8] / pressures[9]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[9].Text) * pressures[9] / pressures[9]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[9].Text) * pressures[10] / pressures[9]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[9].Text) * pressures[11] / pressures[9]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[9].Text) * pressures[12] / pressures[9]).ToString("n3"));
                        break;
                    // For source box 10, boxes 0 to 9 come from the raw entry and boxes 11 and 12
                    // from the rewritten source.
                    case "btn_10":
                        textBox[0].Text = StringFormat((double.Parse(textBox[10].Text) * pressures[0] / pressures[10]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[10].Text) * pressures[1] / pressures[10]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[10].Text) * pressures[2] / pressures[10]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[10].Text) * pressures[3] / pressures[10]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[10].Text) * pressures[4] / pressures[10]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[10].Text) * pressures[5] / pressures[10]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[10].Text) * pressures[6] / pressures[10]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[10].Text) * pressures[7] / pressures[10]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[10].Text) * pressures[8] / pressures[10]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[10].Text) * pressures[9] / pressures[10]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[10].Text) * pressures[10] / pressures[10]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[10].Text) * pressures[11] / pressures[10]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[10].Text) * pressures[12] / pressures[10]).ToString("n3"));
                        break;
                    // For source box 11, only box 12 uses the rewritten source; the other eleven
                    // targets use the typed text.
                    case "btn_11":
                        textBox[0].Text = StringFormat((double.Parse(textBox[11].Text) * pressures[0] / pressures[11]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[11].Text) * pressures[1] / pressures[11]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[11].Text) * pressures[2] / pressures[11]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[11].Text) * pressures[3] / pressures[11]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[11].Text) * pressures[4] / pressures[11]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[11].Text) * pressures[5] / pressures[11]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[11].Text) * pressures[6] / pressures[11]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[11].Text) * pressures[7] / pressures[11]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[11].Text) * pressures[8] / pressures[11]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[11].Text) * pressures[9] / pressures[11]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[11].Text) * pressures[10] / pressures[11]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[11].Text) * pressures[11] / pressures[11]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[11].Text) * pressures[12] / pressures[11]).ToString("n3"));
                        break;
                    case "btn_12":
                        // For the last pressure unit, boxes 0 to 11 are computed from the raw
                        // entry before the source box is reformatted.
                        textBox[0].Text = StringFormat((double.Parse(textBox[12].Text) * pressures[0] / pressures[12]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[12].Text) * pressures[1] / pressures[12]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[12].Text) * pressures[2] / pressures[12]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[12].Text) * pressures[3] / pressures[12]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[12].Text) * pressures[4] / pressures[12]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[12].Text) * pressures[5] / pressures[12]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[12].Text) * pressures[6] / pressures[12]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[12].Text) * pressures[7] / pressures[12]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[12].Text) * pressures[8] / pressures[12]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[12].Text) * pressures[9] / pressures[12]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[12].Text) * pressures[10] / pressures[12]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[12].Text) * pressures[11] / pressures[12]).ToString("n3"));
                        // Box 12 is reformatted last and never read afterwards, so every other
                        // Pressure box in this case comes from the raw entry.
                        textBox[12].Text = StringFormat((double.Parse(textBox[12].Text) * pressures[12] / pressures[12]).ToString("n3"));
                        break;
                }

            // Temperature has five boxes, indices 0 to 4, and is not a pure ratio family, because
            // scales with offsets cannot be converted by multiplying alone. Box 0 acts as the hub.
            // Boxes 1 to 4 are derived from box 0 with the relations F = C × 1.8 + 32, K = C +
            // 273.15, R = (C + 273.15) × 1.8 and Ré = C ÷ 1.25. A non-hub entry is first turned
            // into box 0 by the inverse relation.
            if (para == "Temperature")
                switch (button.Name)
                {
                    // Traced for 100 in box 0: box 1 = 100 × 1.8 + 32 = 212.000, box 2 = 373.150,
                    // box 3 = 373.15 × 1.8 = 671.670 and box 4 = 80.000. For −40: −40.000,
                    // 233.150, 419.670 and −32.000, since −40 is where the first two scales meet.
                    case "btn_0":
                        // The temperatures array appears only in the self lines, where one element
                        // both multiplies and divides, so its values never enter a conversion. The
                        // offsets and scales are written inline instead, and this line only
                        // reformats box 0 before the others read it.
                        textBox[0].Text = StringFormat((double.Parse(textBox[0].Text) * temperatures[0] / temperatures[0]).ToString("n3"));
                        // This reads box 0 after its rewrite, so a typed 36.6666 is converted as
                        // 36.667 and box 1 shows 98.001 rather than 98.000 from the raw value. The
                        // arithmetic: 36.667 × 1.8 + 32 = 98.0006, and the n3 format rounds it to
                        // 98.001.
                        textBox[1].Text = StringFormat((double.Parse(textBox[0].Text) * 1.8 + 32).ToString("n3"));
                        // The Kelvin offset is added to the rounded hub value; 0 gives 273.150 and
                        // −273.15 gives 0.000.
                        textBox[2].Text = StringFormat((double.Parse(textBox[0].Text) + 273.15).ToString("n3"));
                        // Rankine is computed from box 0 as (C + 273.15) × 1.8, not from the
                        // Fahrenheit box. 0 gives 491.670, and −273.15 gives 0.
                        textBox[3].Text = StringFormat(((double.Parse(textBox[0].Text) + 273.15) * 1.8).ToString("n3"));
                        // Dividing by 1.25 equals multiplying by 0.8: 100 gives 80.000 and 37
                        // gives 29.600.
                        textBox[4].Text = StringFormat((double.Parse(textBox[0].Text) / 1.25).ToString("n3"));
                        break;
                    case "btn_1":

                            // Box 0 is written first because the Kelvin, Rankine and Réaumur lines
                            // read box 0, not box 1. This line is the inverse of the Fahrenheit
                            // relation: 212 gives (212 − 32) ÷ 1.8 = 100. Box 0 already holds the three-decimal text
                            // when Kelvin, Rankine and Réaumur are derived from it, so the
                            // rounding can show up in their third decimal. Entering 0.0016 gives
                            // −17.7768… in box 0, which "n3" rounds to −17.777. Box 3 then reads
                            // (−17.777 + 273.15) × 1.8 = 459.6714, shown as 459.671. Computed
                            // straight from the input, 0.0016 + 459.67 = 459.6716 would show
                            // 459.672.
                            textBox[0].Text = StringFormat(((double.Parse(textBox[1].Text) - 32) / 1.8).ToString("n3"));
                        // The self line for box 1 comes after box 0 was derived from it. Box 0
                        // therefore used the raw Fahrenheit entry, while box 1 is only reformatted
                        // here, and nothing later in this case reads box 1.
                        textBox[1].Text = StringFormat((double.Parse(textBox[1].Text) * temperatures[1] / temperatures[1]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[0].Text) + 273.15).ToString("n3"));
                        textBox[3].Text = StringFormat(((double.Parse(textBox[0].Text) + 273.15) * 1.8).ToString("n3"));
                        // Réaumur comes from the rounded box 0: 212 in box 1 gives 100.000 in box
                        // 0 and then 80.000 here.
                        textBox[4].Text = StringFormat((double.Parse(textBox[0].Text) / 1.25).ToString("n3"));
                        break;
                    case "btn_2":
                        // This is the inverse Kelvin offset: 373.15 gives 100. Box 0 is written
                        // first, so the Fahrenheit, Rankine and Réaumur lines convert the rounded
                        // hub value.
                        textBox[0].Text = StringFormat((double.Parse(textBox[2].Text) - 273.15).ToString("n3"));
                        // This reads box 0 as just rewritten from Kelvin, so it must stay after
                        // that line.
                        textBox[1].Text = StringFormat((double.Parse(textBox[0].Text) * 1.8 + 32).ToString("n3"));
                        // Box 2 is reformatted after boxes 0 and 1 were derived from its raw text,
                        // and no later line reads it. Its own rounding therefore reaches no other
                        // box.
                        textBox[2].Text = StringFormat((double.Parse(textBox[2].Text) * temperatures[2] / temperatures[2]).ToString("n3"));
                        // Rankine goes back through box 0 instead of multiplying the Kelvin entry
                        // by 1.8 directly. For 373.15 in box 2, box 0 holds 100.000 and this gives
                        // (100 + 273.15) × 1.8 = 671.670.
                        textBox[3].Text = StringFormat(((double.Parse(textBox[0].Text) + 273.15) * 1.8).ToString("n3"));
                        // For a Kelvin entry of 373.15, box 0 holds 100.000 and this line shows
                        // 80.000.
                        textBox[4].Text = StringFormat((double.Parse(textBox[0].Text) / 1.25).ToString("n3"));
                        break;
                    // For a Rankine entry, box 0 = R ÷ 1.8 − 273.15, the inverse of the Rankine
                    // lines in the other cases. 671.67 ÷ 1.8 = 373.15, and subtracting 273.15
                    // gives 100. An entry of 0 gives −273.150.
                    case "btn_3":
                        textBox[0].Text = StringFormat((double.Parse(textBox[3].Text) / 1.8 - 273.15).ToString("n3"));
                        // Boxes 1, 2 and 4 read box 0, which the line above has just set, so that
                        // line must stay first. For 671.67 in box 3 these give 212.000, 373.150
                        // and 80.000.
                        textBox[1].Text = StringFormat((double.Parse(textBox[0].Text) * 1.8 + 32).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[0].Text) + 273.15).ToString("n3"));
                        // The Rankine entry is reformatted between the Kelvin and Réaumur lines.
                        // Neither of them reads box 3, so its position inside the case does not
                        // affect the other boxes.
                        textBox[3].Text = StringFormat((double.Parse(textBox[3].Text) * temperatures[3] / temperatures[3]).ToString("n3"));
                        // Réaumur again comes from the hub: 100.000 in box 0 gives 80.000.
                        textBox[4].Text = StringFormat((double.Parse(textBox[0].Text) / 1.25).ToString("n3"));

                        break;
                    case "btn_4":

                        // This is the inverse Réaumur relation: 80 × 1.25 = 100. Box 0 must be
                        // written first, because the three lines after it all read it.
                        textBox[0].Text = StringFormat((double.Parse(textBox[4].Text) * 1.25).ToString("n3"));
                        // Fahrenheit from the rounded hub: 80 in box 4 gives box 0 = 100.000 and
                        // then 212.000 here.
                        textBox[1].Text = StringFormat((double.Parse(textBox[0].Text) * 1.8 + 32).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[0].Text) + 273.15).ToString("n3"));
                        // Rankine from the hub, not from box 4 directly: 80 in box 4 gives (100 +
                        // 273.15) × 1.8 = 671.670.
                        textBox[3].Text = StringFormat(((double.Parse(textBox[0].Text) + 273.15) * 1.8).ToString("n3"));
                        // The Réaumur entry is reformatted only after box 0 was derived from its
                        // raw text. Typed 80.0016 gives box 0 = 100.002, while box 4 becomes
                        // 80.002. Multiplying that back by 1.25 gives 100.0025, so the boxes agree
                        // only to the precision shown.
                        textBox[4].Text = StringFormat((double.Parse(textBox[4].Text) * temperatures[4] / temperatures[4]).ToString("n3"));
                        break;
                }

            // Weight has nine boxes, indices 0 to 8, converted as entry × weights[i] ÷
            // weights[source]. weights needs at least nine elements, and btn_9 or higher matches
            // no case here.
            if (para == "Weight")
                switch (button.Name)
                {
                    // Suppose weights[0] is 1 and weights[1] is 1000: 0.75 in box 0 gives box 1 =
                    // 0.75 × 1000 ÷ 1 = 750, shown as 750.000. With btn_1, 750 in box 1 gives box
                    // 0 = 0.75.
                    case "btn_0":
                        // Box 0 is rounded before all eight targets are computed. A typed 0.7504
                        // is converted as 0.750, so with the factors assumed above box 1 shows
                        // 750.000, not 750.400.
                        textBox[0].Text = StringFormat((double.Parse(textBox[0].Text) * weights[0] / weights[0]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[0].Text) * weights[1] / weights[0]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[0].Text) * weights[2] / weights[0]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[0].Text) * weights[3] / weights[0]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[0].Text) * weights[4] / weights[0]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[0].Text) * weights[5] / weights[0]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[0].Text) * weights[6] / weights[0]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[0].Text) * weights[7] / weights[0]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[0].Text) * weights[8] / weights[0]).ToString("n3"));

                        break;
                    // For source box 1, box 0 is computed from the raw entry and boxes 2 to 8 from
                    // the reformatted box 1.
                    case "btn_1":
                        textBox[0].Text = StringFormat((double.Parse(textBox[1].Text) * weights[0] / weights[1]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[1].Text) * weights[1] / weights[1]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[1].Text) * weights[2] / weights[1]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[1].Text) * weights[3] / weights[1]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[1].Text) * weights[4] / weights[1]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[1].Text) * weights[5] / weights[1]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[1].Text) * weights[6] / weights[1]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[1].Text) * weights[7] / weights[1]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[1].Text) * weights[8] / weights[1]).ToString("n3"));

                        break;
                    // For source box 2, boxes 0 and 1 use the raw entry and boxes 3 to 8 the text
                    // written back to box 2.
                    case "btn_2":
                        textBox[0].Text = StringFormat((double.Parse(textBox[2].Text) * weights[0] / weights[2]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[2].Text) * weights[1] / weights[2]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[2].Text) * weights[2] / weights[2]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[2].Text) * weights[3] / weights[2]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[2].Text) * weights[4] / weights[2]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[2].Text) * weights[5] / weights[2]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[2].Text) * weights[6] / weights[2]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[2].Text) * weights[7] / weights[2]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[2].Text) * weights[8] / weights[2]).ToString("n3"));

                        break;
                    // For source box 3, boxes 0 to 2 use the raw entry and boxes 4 to 8 the text
                    // written back to box 3.
                    case "btn_3":
                        textBox[0].Text = StringFormat((double.Parse(textBox[3].Text) * weights[0] / weights[3]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[3].Text) * weights[1] / weights[3]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[3].Text) * weights[2] / weights[3]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[3].Text) * weights[3] / weights[3]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[3].Text) * weights[4] / weights[3]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[3].Text) * weights[5] / weights[3]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[3].Text) * weights[6] / weights[3]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[3].Text) * weights[7] / weights[3]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[3].Text) * weights[8] / weights[3]).ToString("n3"));

                        break;
                    // For source box 4, boxes 0 to 3 use the raw entry and boxes 5 to 8 the text
                    // written back to box 4.
                    case "btn_4":
                        textBox[0].Text = StringFormat((double.Parse(textBox[4].Text) * weights[0] / weights[4]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[4].Text) * weights[1] / weights[4]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[4].Text) * weights[2] / weights[4]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[4].Text) * weights[3] / weights[4]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[4].Text) * weights[4] / weights[4]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[4].Text) * weights[5] / weights[4]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[4].Text) * weights[6] / weights[4]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[4].Text) * weights[7] / weights[4]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[4].Text) * weights[8] / weights[4]).ToString("n3"));

                        break;
                    case "btn_5":
                        // For btn_5, boxes 0 to 4 use the raw entry, and boxes 6 to 8 use the text
                        // written back to box 5.
                        textBox[0].Text = StringFormat((double.Parse(textBox[5].Text) * weights[0] / weights[5]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[5].Text) * weights[1] / weights[5]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[5].Text) * weights[2] / weights[5]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[5].Text) * weights[3] / weights[5]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[5].Text) * weights[4] / weights[5]).ToString("n3"));
                        // A whole number such as 12 is written back as 12.000 and parses to
                        // exactly 12, so for whole-number entries boxes 6 to 8 match a direct
                        // conversion.
                        textBox[5].Text = StringFormat((double.Parse(textBox[5].Text) * weights[5] / weights[5]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[5].Text) * weights[6] / weights[5]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[5].Text) * weights[7] / weights[5]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[5].Text) * weights[8] / weights[5]).ToString("n3"));

                        break;
                    // For source box 6, boxes 0 to 5 use the raw entry and boxes 7 and 8 the text
                    // written back to box 6.
                    case "btn_6":
                        textBox[0].Text = StringFormat((double.Parse(textBox[6].Text) * weights[0] / weights[6]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[6].Text) * weights[1] / weights[6]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[6].Text) * weights[2] / weights[6]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[6].Text) * weights[3] / weights[6]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[6].Text) * weights[4] / weights[6]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[6].Text) * weights[5] / weights[6]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[6].Text) * weights[6] / weights[6]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[6].Text) * weights[7] / weights[6]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[6].Text) * weights[8] / weights[6]).ToString("n3"));
                        break;
                    // For source box 7, boxes 0 to 6 use the raw entry and only box 8 the text
                    // written back to box 7.
                    case "btn_7":
                        textBox[0].Text = StringFormat((double.Parse(textBox[7].Text) * weights[0] / weights[7]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[7].Text) * weights[1] / weights[7]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[7].Text) * weights[2] / weights[7]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[7].Text) * weights[3] / weights[7]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[7].Text) * weights[4] / weights[7]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[7].Text) * weights[5] / weights[7]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[7].Text) * weights[6] / weights[7]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[7].Text) * weights[7] / weights[7]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[7].Text) * weights[8] / weights[7]).ToString("n3"));
                        break;
                    case "btn_8":
                        // For the last weight unit, boxes 0 to 7 are computed from the raw entry
                        // before the source box is reformatted.
                        textBox[0].Text = StringFormat((double.Parse(textBox[8].Text) * weights[0] / weights[8]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[8].Text) * weights[1] / weights[8]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[8].Text) * weights[2] / weights[8]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[8].Text) * weights[3] / weights[8]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[8].Text) * weights[4] / weights[8]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[8].Text) * weights[5] / weights[8]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[8].Text) * weights[6] / weights[8]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[8].Text) * weights[7] / weights[8]).ToString("n3"));
                        // Box 8 is the last Weight index and nothing reads it after this line, so
                        // every Weight target in this case used the raw entry.
                        textBox[8].Text = StringFormat((double.Parse(textBox[8].Text) * weights[8] / weights[8]).ToString("n3"));
                        break;
                }

            // Currency is the largest family: fourteen boxes, indices 0 to 13, converted as entry
            // × rates[i] ÷ rates[source]. rates needs at least fourteen elements. Each line reads
            // the array at the moment of the click, so the conversion uses whatever rates holds
            // then.
            if (para == "Currency")
                switch (button.Name)
                {
                    // Suppose rates[0] is 1 and rates[3] is 0.5: 10 in box 0 gives box 3 = 10 ×
                    // 0.5 ÷ 1 = 5, shown as 5.000. With btn_3, 5 in box 3 gives box 0 = 5 × 1 ÷
                    // 0.5 = 10. Each element is read as the amount of that currency per one shared
                    // unit.
                    case "btn_0":
                        // The typed amount is rounded to three decimals before any rate is
                        // applied. An entry of 19.9999 becomes 20.000, so every other currency box
                        // converts exactly 20.
                        textBox[0].Text = StringFormat((double.Parse(textBox[0].Text) * rates[0] / rates[0]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[0].Text) * rates[1] / rates[0]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[0].Text) * rates[2] / rates[0]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[0].Text) * rates[3] / rates[0]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[0].Text) * rates[4] / rates[0]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[0].Text) * rates[5] / rates[0]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[0].Text) * rates[6] / rates[0]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[0].Text) * rates[7] / rates[0]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[0].Text) * rates[8] / rates[0]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[0].Text) * rates[9] / rates[0]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[0].Text) * rates[10] / rates[0]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[0].Text) * rates[11] / rates[0]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[0].Text) * rates[12] / rates[0]).ToString("n3"));
                        textBox[13].Text = StringFormat((double.Parse(textBox[0].Text) * rates[13] / rates[0]).ToString("n3"));

                        break;
                    // For source box 1, box 0 converts the raw amount and boxes 2 to 13 convert
                    // box 1 after its rewrite below.
                    case "btn_1":
                        textBox[0].Text = StringFormat((double.Parse(textBox[1].Text) * rates[0] / rates[1]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[1].Text) * rates[1] / rates[1]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[1].Text) * rates[2] / rates[1]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[1].Text) * rates[3] / rates[1]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[1].Text) * rates[4] / rates[1]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[1].Text) * rates[5] / rates[1]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[1].Text) * rates[6] / rates[1]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[1].Text) * rates[7] / rates[1]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[1].Text) * rates[8] / rates[1]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[1].Text) * rates[9] / rates[1]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[1].Text) * rates[10] / rates[1]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[1].Text) * rates[11] / rates[1]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[1].Text) * rates[12] / rates[1]).ToString("n3"));
                        textBox[13].Text = StringFormat((double.Parse(textBox[1].Text) * rates[13] / rates[1]).ToString("n3"));

                        break;
                    // For source box 2, boxes 0 and 1 use the raw amount and boxes 3 to 13 the
                    // rewritten box 2.
                    case "btn_2":
                        textBox[0].Text = StringFormat((double.Parse(textBox[2].Text) * rates[0] / rates[2]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[2].Text) * rates[1] / rates[2]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[2].Text) * rates[2] / rates[2]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[2].Text) * rates[3] / rates[2]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[2].Text) * rates[4] / rates[2]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[2].Text) * rates[5] / rates[2]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[2].Text) * rates[6] / rates[2]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[2].Text) * rates[7] / rates[2]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[2].Text) * rates[8] / rates[2]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[2].Text) * rates[9] / rates[2]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[2].Text) * rates[10] / rates[2]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[2].Text) * rates[11] / rates[2]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[2].Text) * rates[12] / rates[2]).ToString("n3"));
                        textBox[13].Text = StringFormat((double.Parse(textBox[2].Text) * rates[13] / rates[2]).ToString("n3"));

                        break;
                    // For source box 3, boxes 0 to 2 use the raw amount and boxes 4 to 13 the
                    // rewritten box 3. With the rates assumed at btn_0, 5.0004 here gives box 0 =
                    // 10.001 from the raw text. The arithmetic is 5.0004 ÷ 0.5 = 10.0008, rounded
                    // to 10.001.
                    case "btn_3":
                        textBox[0].Text = StringFormat((double.Parse(textBox[3].Text) * rates[0] / rates[3]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[3].Text) * rates[1] / rates[3]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[3].Text) * rates[2] / rates[3]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[3].Text) * rates[3] / rates[3]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[3].Text) * rates[4] / rates[3]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[3].Text) * rates[5] / rates[3]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[3].Text) * rates[6] / rates[3]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[3].Text) * rates[7] / rates[3]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[3].Text) * rates[8] / rates[3]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[3].Text) * rates[9] / rates[3]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[3].Text) * rates[10] / rates[3]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[3].Text) * rates[11] / rates[3]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[3].Text) * rates[12] / rates[3]).ToString("n3"));
                        textBox[13].Text = StringFormat((double.Parse(textBox[3].Text) * rates[13] / rates[3]).ToString("n3"));

                        break;
                    // For source box 4, boxes 0 to 3 use the raw amount and boxes 5 to 13 the
                    // rewritten box 4.
                    case "btn_4":
                        textBox[0].Text = StringFormat((double.Parse(textBox[4].Text) * rates[0] / rates[4]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[4].Text) * rates[1] / rates[4]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[4].Text) * rates[2] / rates[4]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[4].Text) * rates[3] / rates[4]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[4].Text) * rates[4] / rates[4]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[4].Text) * rates[5] / rates[4]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[4].Text) * rates[6] / rates[4]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[4].Text) * rates[7] / rates[4]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[4].Text) * rates[8] / rates[4]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[4].Text) * rates[9] / rates[4]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[4].Text) * rates[10] / rates[4]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[4].Text) * rates[11] / rates[4]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[4].Text) * rates[12] / rates[4]).ToString("n3"));
                        textBox[13].Text = StringFormat((double.Parse(textBox[4].Text) * rates[13] / rates[4]).ToString("n3"));

                        break;
                    // For source box 5, boxes 0 to 4 use the raw amount and boxes 6 to 13 the
                    // rewritten box 5.
                    case "btn_5":
                        textBox[0].Text = StringFormat((double.Parse(textBox[5].Text) * rates[0] / rates[5]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[5].Text) * rates[1] / rates[5]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[5].Text) * rates[2] / rates[5]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[5].Text) * rates[3] / rates[5]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[5].Text) * rates[4] / rates[5]).ToString("n3"));
                        // If rates[5] were zero, every line of this case would divide by zero.
                        // With doubles that gives infinity or NaN rather than an exception, so the
                        // boxes would show the culture's symbols instead of amounts.
                        textBox[5].Text = StringFormat((double.Parse(textBox[5].Text) * rates[5] / rates[5]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[5].Text) * rates[6] / rates[5]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[5].Text) * rates[7] / rates[5]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[5].Text) * rates[8] / rates[5]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[5].Text) * rates[9] / rates[5]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[5].Text) * rates[10] / rates[5]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[5].Text) * rates[11] / rates[5]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[5].Text) * rates[12] / rates[5]).ToString("n3"));
                        textBox[13].Text = StringFormat((double.Parse(textBox[5].Text) * rates[13] / rates[5]).ToString("n3"));

                        break;
                    case "btn_6":
                        // For btn_6, boxes 0 to 5 use the raw entry, and boxes 7 to 13 use the
                        // text written back to box 6.
                        textBox[0].Text = StringFormat((double.Parse(textBox[6].Text) * rates[0] / rates[6]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[6].Text) * rates[1] / rates[6]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[6].Text) * rates[2] / rates[6]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[6].Text) * rates[3] / rates[6]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[6].Text) * rates[4] / rates[6]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[6].Text) * rates[5] / rates[6]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[6].Text) * rates[6] / rates[6]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[6].Text) * rates[7] / rates[6]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[6].Text) * rates[8] / rates[6]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[6].Text) * rates[9] / rates[6]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[6].Text) * rates[10] / rates[6]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[6].Text) * rates[11] / rates[6]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[6].Text) * rates[12] / rates[6]).ToString("n3"));
                        textBox[13].Text = StringFormat((double.Parse(textBox[6].Text) * rates[13] / rates[6]).ToString("n3"));

                        break;
                    // For source box 7, boxes 0 to 6 use the raw amount and boxes 8 to 13 the
                    // rewritten box 7.
                    case "btn_7":
                        textBox[0].Text = StringFormat((double.Parse(textBox[7].Text) * rates[0] / rates[7]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[7].Text) * rates[1] / rates[7]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[7].Text) * rates[2] / rates[7]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[7].Text) * rates[3] / rates[7]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[7].Text) * rates[4] / rates[7]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[7].Text) * rates[5] / rates[7]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[7].Text) * rates[6] / rates[7]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[7].Text) * rates[7] / rates[7]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[7].Text) * rates[8] / rates[7]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[7].Text) * rates[9] / rates[7]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[7].Text) * rates[10] / rates[7]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[7].Text) * rates[11] / rates[7]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[7].Text) * rates[12] / rates[7]).ToString("n3"));
                        textBox[13].Text = StringFormat((double.Parse(textBox[7].Text) * rates[13] / rates[7]).ToString("n3"));

                        break;
                    // For source box 8, boxes 0 to 7 use the raw amount and boxes 9 to 13 the
                    // rewritten box 8.
                    case "btn_8":
                        textBox[0].Text = StringFormat((double.Parse(textBox[8].Text) * rates[0] / rates[8]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[8].Text) * rates[1] / rates[8]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[8].Text) * rates[2] / rates[8]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[8].Text) * rates[3] / rates[8]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[8].Text) * rates[4] / rates[8]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[8].Text) * rates[5] / rates[8]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[8].Text) * rates[6] / rates[8]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[8].Text) * rates[7] / rates[8]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[8].Text) * rates[8] / rates[8]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[8].Text) * rates[9] / rates[8]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[8].Text) * rates[10] / rates[8]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[8].Text) * rates[11] / rates[8]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[8].Text) * rates[12] / rates[8]).ToString("n3"));
                        textBox[13].Text = StringFormat((double.Parse(textBox[8].Text) * rates[13] / rates[8]).ToString("n3"));

                        break;
                    // For source box 9, boxes 0 to 8 use the raw amount and boxes 10 to 13 the
                    // rewritten box 9.
                    case "btn_9":
                        textBox[0].Text = StringFormat((double.Parse(textBox[9].Text) * rates[0] / rates[9]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[9].Text) * rates[1] / rates[9]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[9].Text) * rates[2] / rates[9]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[9].Text) * rates[3] / rates[9]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[9].Text) * rates[4] / rates[9]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[9].Text) * rates[5] / rates[9]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[9].Text) * rates[6] / rates[9]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[9].Text) * rates[7] / rates[9]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[9].Text) * rates[8] / rates[9]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[9].Text) * rates[9] / rates[9]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[9].Text) * rates[10] / rates[9]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[9].Text) * rates[11] / rates[9]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[9].Text) * rates[12] / rates[9]).ToString("n3"));
                        textBox[13].Text = StringFormat((double.Parse(textBox[9].Text) * rates[13] / rates[9]).ToString("n3"));

                        break;
                    // For source box 10, boxes 0 to 9 use the raw amount and boxes 11 to 13 the
                    // rewritten box 10.
                    case "btn_10":
                        textBox[0].Text = StringFormat((double.Parse(textBox[10].Text) * rates[0] / rates[10]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[10].Text) * rates[1] / rates[10]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[10].Text) * rates[2] / rates[10]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[10].Text) * rates[3] / rates[10]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[10].Text) * rates[4] / rates[10]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[10].Text) * rates[5] / rates[10]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[10].Text) * rates[6] / rates[10]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[10].Text) * rates[7] / rates[10]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[10].Text) * rates[8] / rates[10]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[10].Text) * rates[9] / rates[10]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[10].Text) * rates[10] / rates[10]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[10].Text) * rates[11] / rates[10]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[10].Text) * rates[12] / rates[10]).ToString("n3"));
                        textBox[13].Text = StringFormat((double.Parse(textBox[10].Text) * rates[13] / rates[10]).ToString("n3"));

                        break;
                    // For source box 11, boxes 0 to 10 use the raw amount and boxes 12 and 13 the
                    // rewritten box 11.
                    case "btn_11":
                        textBox[0].Text = StringFormat((double.Parse(textBox[11].Text) * rates[0] / rates[11]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[11].Text) * rates[1] / rates[11]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[11].Text) * rates[2] / rates[11]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[11].Text) * rates[3] / rates[11]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[11].Text) * rates[4] / rates[11]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[11].Text) * rates[5] / rates[11]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[11].Text) * rates[6] / rates[11]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[11].Text) * rates[7] / rates[11]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[11].Text) * rates[8] / rates[11]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[11].Text) * rates[9] / rates[11]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[11].Text) * rates[10] / rates[11]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[11].Text) * rates[11] / rates[11]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[11].Text) * rates[12] / rates[11]).ToString("n3"));
                        textBox[13].Text = StringFormat((double.Parse(textBox[11].Text) * rates[13] / rates[11]).ToString("n3"));

                        break;
                    // For source box 12, boxes 0 to 11 use the raw amount and only box 13 the
                    // rewritten box 12.
                    case "btn_12":
                        textBox[0].Text = StringFormat((double.Parse(textBox[12].Text) * rates[0] / rates[12]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[12].Text) * rates[1] / rates[12]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[12].Text) * rates[2] / rates[12]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[12].Text) * rates[3] / rates[12]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[12].Text) * rates[4] / rates[12]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[12].Text) * rates[5] / rates[12]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[12].Text) * rates[6] / rates[12]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[12].Text) * rates[7] / rates[12]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[12].Text) * rates[8] / rates[12]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[12].Text) * rates[9] / rates[12]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[12].Text) * rates[10] / rates[12]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[12].Text) * rates[11] / rates[12]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[12].Text) * rates[12] / rates[12]).ToString("n3"));
                        textBox[13].Text = StringFormat((double.Parse(textBox[12].Text) * rates[13] / rates[12]).ToString("n3"));

                        break;
                    case "btn_13":
                        // For the last currency, boxes 0 to 12 are computed from the raw entry
                        // before the source box is reformatted.
                        textBox[0].Text = StringFormat((double.Parse(textBox[13].Text) * rates[0] / rates[13]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[13].Text) * rates[1] / rates[13]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[13].Text) * rates[2] / rates[13]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[13].Text) * rates[3] / rates[13]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[13].Text) * rates[4] / rates[13]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[13].Text) * rates[5] / rates[13]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[13].Text) * rates[6] / rates[13]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[13].Text) * rates[7] / rates[13]).ToString("n3"));
                        textBox[8].Text = StringFormat((double.Parse(textBox[13].Text) * rates[8] / rates[13]).ToString("n3"));
                        textBox[9].Text = StringFormat((double.Parse(textBox[13].Text) * rates[9] / rates[13]).ToString("n3"));
                        textBox[10].Text = StringFormat((double.Parse(textBox[13].Text) * rates[10] / rates[13]).ToString("n3"));
                        textBox[11].Text = StringFormat((double.Parse(textBox[13].Text) * rates[11] / rates[13]).ToString("n3"));
                        textBox[12].Text = StringFormat((double.Parse(textBox[13].Text) * rates[12] / rates[13]).ToString("n3"));
                        // Box 13 is the last Currency index and nothing reads it afterwards, so
                        // this line only normalises the entry's display, for example 1234.5 to
                        // 1,234.500 where commas group digits.
                        textBox[13].Text = StringFormat((double.Parse(textBox[13].Text) * rates[13] / rates[13]).ToString("n3"));

                        break;
                }

            // Heat has eight boxes, indices 0 to 7, converted as entry × heats[i] ÷ heats[source].
            // heats needs at least eight elements, and btn_8 or higher matches no case here.
            if (para == "Heat")
                switch (button.Name)
                {
                    // Suppose heats[0] is 1 and heats[2] is 4.2: 10 in box 0 gives box 2 = 10 ×
                    // 4.2 ÷ 1 = 42, shown as 42.000. With btn_2, 42 in box 2 gives box 0 = 10.
                    case "btn_0":
                        // As in every btn_0 case, box 0 is rounded first and all seven targets
                        // read the rounded text.
                        textBox[0].Text = StringFormat((double.Parse(textBox[0].Text) * heats[0] / heats[0]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[0].Text) * heats[1] / heats[0]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[0].Text) * heats[2] / heats[0]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[0].Text) * heats[3] / heats[0]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[0].Text) * heats[4] / heats[0]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[0].Text) * heats[5] / heats[0]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[0].Text) * heats[6] / heats[0]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[0].Text) * heats[7] / heats[0]).ToString("n3"));
                        break;
                    // For source box 1, box 0 is computed from the raw entry and boxes 2 to 7 from
                    // the reformatted box 1.
                    case "btn_1":
                        textBox[0].Text = StringFormat((double.Parse(textBox[1].Text) * heats[0] / heats[1]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[1].Text) * heats[1] / heats[1]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[1].Text) * heats[2] / heats[1]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[1].Text) * heats[3] / heats[1]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[1].Text) * heats[4] / heats[1]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[1].Text) * heats[5] / heats[1]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[1].Text) * heats[6] / heats[1]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[1].Text) * heats[7] / heats[1]).ToString("n3"));
                        break;
                    // For source box 2, boxes 0 and 1 use the raw entry and boxes 3 to 7 the text
                    // written back to box 2.
                    case "btn_2":
                        textBox[0].Text = StringFormat((double.Parse(textBox[2].Text) * heats[0] / heats[2]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[2].Text) * heats[1] / heats[2]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[2].Text) * heats[2] / heats[2]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[2].Text) * heats[3] / heats[2]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[2].Text) * heats[4] / heats[2]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[2].Text) * heats[5] / heats[2]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[2].Text) * heats[6] / heats[2]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[2].Text) * heats[7] / heats[2]).ToString("n3"));
                        break;
                    // For source box 3, boxes 0 to 2 use the raw entry and boxes 4 to 7 the text
                    // written back to box 3.
                    case "btn_3":
                        textBox[0].Text = StringFormat((double.Parse(textBox[3].Text) * heats[0] / heats[3]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[3].Text) * heats[1] / heats[3]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[3].Text) * heats[2] / heats[3]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[3].Text) * heats[3] / heats[3]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[3].Text) * heats[4] / heats[3]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[3].Text) * heats[5] / heats[3]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[3].Text) * heats[6] / heats[3]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[3].Text) * heats[7] / heats[3]).ToString("n3"));
                        break;
                    // For source box 4, boxes 0 to 3 use the raw entry and boxes 5 to 7 the text
                    // written back to box 4.
                    case "btn_4":
                        textBox[0].Text = StringFormat((double.Parse(textBox[4].Text) * heats[0] / heats[4]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[4].Text) * heats[1] / heats[4]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[4].Text) * heats[2] / heats[4]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[4].Text) * heats[3] / heats[4]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[4].Text) * heats[4] / heats[4]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[4].Text) * heats[5] / heats[4]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[4].Text) * heats[6] / heats[4]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[4].Text) * heats[7] / heats[4]).ToString("n3"));
                        break;
                    case "btn_5":
                        // For btn_5, boxes 0 to 4 use the raw entry, and boxes 6 and 7 use the
                        // text written back to box 5.
                        textBox[0].Text = StringFormat((double.Parse(textBox[5].Text) * heats[0] / heats[5]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[5].Text) * heats[1] / heats[5]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[5].Text) * heats[2] / heats[5]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[5].Text) * heats[3] / heats[5]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[5].Text) * heats[4] / heats[5]).ToString("n3"));
                        // Typed 3.14159 is written back as 3.142. Boxes 6 and 7 scale 3.142, while
                        // boxes 0 to 4 scaled 3.14159.
                        textBox[5].Text = StringFormat((double.Parse(textBox[5].Text) * heats[5] / heats[5]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[5].Text) * heats[6] / heats[5]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[5].Text) * heats[7] / heats[5]).ToString("n3"));
                        break;
                    // For source box 6, boxes 0 to 5 use the raw entry and only box 7 the text
                    // written back to box 6.
                    case "btn_6":
                        textBox[0].Text = StringFormat((double.Parse(textBox[6].Text) * heats[0] / heats[6]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[6].Text) * heats[1] / heats[6]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[6].Text) * heats[2] / heats[6]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[6].Text) * heats[3] / heats[6]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[6].Text) * heats[4] / heats[6]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[6].Text) * heats[5] / heats[6]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[6].Text) * heats[6] / heats[6]).ToString("n3"));
                        textBox[7].Text = StringFormat((double.Parse(textBox[6].Text) * heats[7] / heats[6]).ToString("n3"));
                        break;
                    case "btn_7":
                        // For the last heat unit, boxes 0 to 6 are computed from the raw entry
                        // before the source box is reformatted.
                        textBox[0].Text = StringFormat((double.Parse(textBox[7].Text) * heats[0] / heats[7]).ToString("n3"));
                        textBox[1].Text = StringFormat((double.Parse(textBox[7].Text) * heats[1] / heats[7]).ToString("n3"));
                        textBox[2].Text = StringFormat((double.Parse(textBox[7].Text) * heats[2] / heats[7]).ToString("n3"));
                        textBox[3].Text = StringFormat((double.Parse(textBox[7].Text) * heats[3] / heats[7]).ToString("n3"));
                        textBox[4].Text = StringFormat((double.Parse(textBox[7].Text) * heats[4] / heats[7]).ToString("n3"));
                        textBox[5].Text = StringFormat((double.Parse(textBox[7].Text) * heats[5] / heats[7]).ToString("n3"));
                        textBox[6].Text = StringFormat((double.Parse(textBox[7].Text) * heats[6] / heats[7]).ToString("n3"));
                        // Box 7 is the last Heat index and is not read after this line, so every
                        // Heat target in this case used the raw entry.
                        textBox[7].Text = StringFormat((double.Parse(textBox[7].Text) * heats[7] / heats[7]).ToString("n3"));
                        break;
                }
        }
    }
}
