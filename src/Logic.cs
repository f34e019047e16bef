/*
 * Builds the converter pages for volume, pressure, temperature and weight, one row per unit, each
 * row stacking a background image, a unit label, a numeric entry box and a convert button in a
 * Grid that is appended to stackPanel. All four builders share the same grid, textBlock, image,
 * textBox and button arrays, so only one page's rows can be held at a time. Each builder first
 * calls LoadXML, then reads that category's XML file from isolated storage once per row. It takes
 * the text after the last colon of the row's element and puts it in the box's Text and Tag and in
 * the category's number array. Every box and button uses the same GotFocus and Click handlers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;
using System.IO.IsolatedStorage;
using System.IO;
using System.Windows.Media.Animation;
using Microsoft.Phone.Shell;
using System.Windows.Input;
using System.Xml.Linq;

namespace Converter
{
    public partial class Logic : PhoneApplicationPage
    {
        #region Ladevorgänge
        /// <summary>
        /// Builds count volume rows, one per index. count must not exceed the length of any shared
        /// array or of volumeName, or indexing throws IndexOutOfRangeException. Labels exist only
        /// for indexes 0 to 12, so a row past 12 gets no label text.
        /// </summary>
        private void InitializeVolumePage(Int32 count)
        {
            // LoadXML runs before the loop, and the loop then opens Converter\volume.xml with
            // FileMode.Open, so that file must already exist when the loop starts.
            LoadXML();
            for (Int32 i = 0; i < count; i++)
            {
                // Replaces whatever sat at this index, so calling a builder again leaves the old
                // rows' controls in stackPanel while the arrays point only at the new ones.
                grid[i] = new Grid();
                // Every control's Name ends in the row index i, which ties the grid, label, box
                // and button of one row to the same position in the arrays.
                grid[i].Name = "gridPanel" + i;
                grid[i].Width = 456;
                // A fixed height of 88 stacks the rows at equal steps, so row i starts at 88 × i
                // in stackPanel, for example 264 for row 3.
                grid[i].Height = 88;
                grid[i].Margin = new Thickness(0, 0, 0, 0);

                textBlock[i] = new TextBlock();
                textBlock[i].Name = "textBlock_" + i;
                textBlock[i].FontSize = 21;
                textBlock[i].Height = 70;
                textBlock[i].Width = 70;
                // Fixes which unit each index stands for; the order must match volumeName and the
                // values read into volumes, or labels and numbers will not agree.
                switch (i)
                {
                    case 0:
                        textBlock[i].Text = "m³";
                        break;
                    case 1:
                        textBlock[i].Text = "hl";
                        break;
                    case 2:
                        textBlock[i].Text = "hal";
                        break;
                    case 3:
                        textBlock[i].Text = "dm³";

                        break;
                    case 4:
                        textBlock[i].Text = "dl";
                        break;
                    case 5:
                        textBlock[i].Text = "cl";
                        break;
                    case 6:
                        textBlock[i].Text = "cm³";
                        break;
                    case 7:
                        textBlock[i].Text = "mm³";
                        break;
                    case 8:
                        textBlock[i].Text = "bu";
                        break;
                    case 9:
                        textBlock[i].Text = "pk";
                        break;
                    case 10:
                        textBlock[i].Text = "qt";
                        break;
                    case 11:
                        textBlock[i].Text = "bal";
                        break;
                    case 12:
                        textBlock[i].Text = "fl oz";
                        break;
                }
                // Top 28 and bottom -10 give 88 − 28 + 10 = 70 units of height, the same as the
                // block's Height. The right margin of 377 leaves 456 − 377 = 79 units of width for
                // a block that is 70 wide.
                textBlock[i].Margin = new Thickness(0, 28, 377, -10);
                textBlock[i].TextAlignment = TextAlignment.Left;

                // The image is added to the grid before the label, and a Grid draws later children
                // on top, so the label text shows over this background.
                image[i] = new Image();
                image[i].Width = 80;
                image[i].Height = 50;
                // Same right margin as the label, so the image stays in the left 79 units of the
                // row, under the label.
                image[i].Margin = new Thickness(0, 9, 377, 9);
                image[i].Source = new BitmapImage(new Uri("Pictures/blue_bg.png", UriKind.Relative));

                textBox[i] = new TextBox();
                textBox[i].Name = "textBox_" + i;
                textBox[i].Width = 320;
                textBox[i].Height = 70;
                // With margins of 79 and 55 the box has 456 − 79 − 55 = 322 units of room for its
                // width of 320, which fits it between the label and the button.
                textBox[i].Margin = new Thickness(79, 9, 55, 9);
                // Asks the phone for its numeric soft keyboard. This does not stop other
                // characters from being typed or pasted.
                textBox[i].InputScope = new InputScope { Names = { new InputScopeName { NameValue = InputScopeNameValue.Number } } };
                //INITIALISIERE DIE GEWÜNSCHTEN EINHEITEN
                using (IsolatedStorageFile isoFILE = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    // The file is opened and parsed again for every row, so a page of 13 rows
                    // reads it 13 times. If the file is missing, FileMode.Open makes this call
                    // throw.
                    IsolatedStorageFileStream inputStreamXML = isoFILE.OpenFile("Converter\\volume.xml", FileMode.Open);
                    using (StreamReader inputXML = new StreamReader(inputStreamXML))
                    {
                        // Parse throws XmlException if the file is not well-formed XML, which
                        // stops the building of the page at this row.
                        XElement root = XElement.Parse(inputXML.ReadToEnd());
                        if (root.Name.LocalName != null)
                        {
                            // Looks up the child element whose name is this row's entry in
                            // volumeName. If there is no such child, Element returns null and the
                            // next line throws NullReferenceException.
                            XElement unit = root.Element(volumeName[i]);
                            // Keeps only the part after the last colon. For "x:y:2.5", LastIndexOf
                            // gives 3 and the box shows "2.5"; with no colon, LastIndexOf gives
                            // -1, so Substring(0) returns the whole value.
                            textBox[i].Text = unit.Value.Substring((unit.Value.LastIndexOf(":")) + 1);
                            // Tag gets the same loaded text as Text, so the value from the file
                            // stays on the control even after the user edits the box.
                            textBox[i].Tag = unit.Value.Substring((unit.Value.LastIndexOf(":")) + 1);
                            // Double.Parse uses the current culture's number format and throws
                            // FormatException on text that is not a number. App sets that culture
                            // to the invariant one, whose decimal separator the file uses.
                            volumes[i] = Double.Parse(unit.Value.Substring((unit.Value.LastIndexOf(":")) + 1));
                        }
                        // Disposing the reader closes its stream too. These explicit calls run
                        // before the using blocks end, and the reader's using then disposes it a
                        // second time.
                        inputXML.Dispose();
                        inputStreamXML.Dispose();
                    }
                }

                // Each row's box subscribes the same handler, so the handler only gets the sender
                // to tell rows apart.
                textBox[i].GotFocus += new RoutedEventHandler(Logic_GotFocus);

                button[i] = new Button();
                button[i].Name = "btn_" + i;
                button[i].Width = 70;
                button[i].Height = 70;
                button[i].BorderThickness = new Thickness(0);
                // A left margin of 385 leaves 456 − 385 = 71 units of width, enough for the
                // 70-wide button at the right end of the row.
                button[i].Margin = new Thickness(385, 0, 0, 0);
                button[i].Click += new RoutedEventHandler(Logic_Click);
                // Each button gets its own brush and BitmapImage, built again on every pass
                // through the loop.
                ImageBrush brush = new ImageBrush();
                brush.ImageSource = new BitmapImage(new Uri("Pictures/convert_button.png", UriKind.Relative));
                button[i].Background = brush;

                // Children are added in back-to-front order: image, label, box, then button.
                grid[i].Children.Add(image[i]);
                grid[i].Children.Add(textBlock[i]);
                grid[i].Children.Add(textBox[i]);
                grid[i].Children.Add(button[i]);
                // Rows go into stackPanel in index order, so the on-screen order matches the order
                // of the switch cases.
                stackPanel.Children.Add(grid[i]);
            }
        }

        /// <summary>
        /// Builds count pressure rows, one per index, the same way as the volume page but with
        /// pressure.xml, pressureName and pressures. Labels exist for indexes 0 to 12, and count
        /// must fit the shared arrays and pressureName.
        /// </summary>
        private void InitializePressurePage(Int32 count)
        {
            LoadXML();
            for (Int32 i = 0; i < count; i++)
            {
                grid[i] = new Grid();
                grid[i].Name = "gridPanel" + i;
                grid[i].Width = 456;
                grid[i].Height = 88;
                grid[i].Margin = new Thickness(0, 0, 0, 0);

                textBlock[i] = new TextBlock();
                textBlock[i].Name = "textBlock_" + i;
                textBlock[i].FontSize = 21;
                textBlock[i].Height = 70;
                textBlock[i].Width = 70;
                // Index order sets the unit of each row and must match the order of pressureName
                // and pressures.
                switch (i)
                {
                    case 0:
                        textBlock[i].Text = "bar";
                        break;
                    case 1:
                        textBlock[i].Text = "kPa";
                        break;
                    case 2:
                        textBlock[i].Text = "hPa";
                        break;
                    case 3:
                        textBlock[i].Text = "mbar";

                        break;
                    case 4:
                        textBlock[i].Text = "Pa";
                        break;
                    case 5:
                        textBlock[i].Text = "atm";
                        break;
                    case 6:
                        textBlock[i].Text = "mm Hg";
                        break;
                    case 7:
                        textBlock[i].Text = "lbf/ft²";
                        break;
                    case 8:
                        textBlock[i].Text = "PSI";
                        break;
                    case 9:
                        textBlock[i].Text = "in Hg";
                        break;
                    case 10:
                        textBlock[i].Text = "kgf/cm²";
                        break;
                    case 11:
                        textBlock[i].Text = "kgf/m²";
                        break;
                    case 12:
                        textBlock[i].Text = "mmH2O";
                        break;
                }
                // Same layout numbers as the volume page: 70 units of label height inside an
                // 88-high row, in the left 79 units of width.
                textBlock[i].Margin = new Thickness(0, 28, 377, -10);
                textBlock[i].TextAlignment = TextAlignment.Left;

                image[i] = new Image();
                image[i].Width = 80;
                image[i].Height = 50;
                image[i].Margin = new Thickness(0, 9, 377, 9);
                image[i].Source = new BitmapImage(new Uri("Pictures/blue_bg.png", UriKind.Relative));

                textBox[i] = new TextBox();
                textBox[i].Name = "textBox_" + i;
                textBox[i].Width = 320;
                textBox[i].Height = 70;
                textBox[i].Margin = new Thickness(79, 9, 55, 9);
                // Numeric keyboard only; the text typed is not checked here.
                textBox[i].InputScope = new InputScope { Names = { new InputScopeName { NameValue = InputScopeNameValue.Number } } };
                //INITIALISIERE DIE GEWÜNSCHTEN EINHEITEN
                using (IsolatedStorageFile isoFILE = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    // Converter\pressure.xml must exist; it is opened and parsed once per row.
                    IsolatedStorageFileStream inputStreamXML = isoFILE.OpenFile("Converter\\pressure.xml", FileMode.Open);

                    using (StreamReader inputXML = new StreamReader(inputStreamXML))
                    {
                        XElement root = XElement.Parse(inputXML.ReadToEnd());
                        if (root.Name.LocalName != null)
                        {
                            // A missing element for pressureName[i] makes Element return null, and
                            // the next line then throws.
                            XElement unit = root.Element(pressureName[i]);
                            textBox[i].Text = unit.Value.Substring((unit.Value.LastIndexOf(":")) + 1);
                            textBox[i].Tag = unit.Value.Substring((unit.Value.LastIndexOf(":")) + 1);
                            // Uses the text after the last colon, the same text shown in the box,
                            // parsed as the row's starting value. Text that is not a number throws
                            // FormatException and stops the build.
                            pressures[i] = Double.Parse(unit.Value.Substring((unit.Value.LastIndexOf(":")) + 1));
                        }
                        inputXML.Dispose();
                        inputStreamXML.Dispose();
                    }
                }
                // All pressure rows share this focus handler, as on the volume page.
                textBox[i].GotFocus += new RoutedEventHandler(Logic_GotFocus);

                button[i] = new Button();
                button[i].Name = "btn_" + i;
                button[i].Width = 70;
                button[i].Height = 70;
                button[i].BorderThickness = new Thickness(0);
                button[i].Margin = new Thickness(385, 0, 0, 0);
                // All rows share one click handler; the sender's Name ends in the row index.
                button[i].Click += new RoutedEventHandler(Logic_Click);
                ImageBrush brush = new ImageBrush();
                brush.ImageSource = new BitmapImage(new Uri("Pictures/convert_button.png", UriKind.Relative));
                button[i].Background = brush;

                grid[i].Children.Add(image[i]);
                grid[i].Children.Add(textBlock[i]);
                grid[i].Children.Add(textBox[i]);
                grid[i].Children.Add(button[i]);
                // Adds the finished row under the rows already in stackPanel.
                stackPanel.Children.Add(grid[i]);
            }
        }

        /// <summary>
        /// Builds count temperature rows. Labels exist only for indexes 0 to 4, so count above 5
        /// leaves the extra rows unlabeled, and count must fit the shared arrays and
        /// temperatureName.
        /// </summary>
        private void InitializeTemperaturePage(Int32 count)
        {
            LoadXML();
            for (Int32 i = 0; i < count; i++)
            {
                grid[i] = new Grid();
                grid[i].Name = "gridPanel" + i;
                grid[i].Width = 456;
                grid[i].Height = 88;
                grid[i].Margin = new Thickness(0, 0, 0, 0);

                textBlock[i] = new TextBlock();
                textBlock[i].Name = "textBlock_" + i;
                textBlock[i].FontSize = 21;
                textBlock[i].Height = 70;
                textBlock[i].Width = 70;
                // These five units must stay in the same order as temperatureName and
                // temperatures.
                switch (i)
                {
                    case 0:
                        textBlock[i].Text = "C";
                        break;
                    case 1:
                        textBlock[i].Text = "F";
                        break;
                    case 2:
                        textBlock[i].Text = "K";
                        break;
                    case 3:
                        textBlock[i].Text = "Ra";
                        break;
                    case 4:
                        textBlock[i].Text = "Re";

                        break;
                }
                textBlock[i].Margin = new Thickness(0, 28, 377, -10);
                textBlock[i].TextAlignment = TextAlignment.Left;

                image[i] = new Image();
                image[i].Width = 80;
                image[i].Height = 50;
                image[i].Margin = new Thickness(0, 9, 377, 9);
                image[i].Source = new BitmapImage(new Uri("Pictures/blue_bg.png", UriKind.Relative));

                textBox[i] = new TextBox();
                textBox[i].Name = "textBox_" + i;
                textBox[i].Width = 320;
                textBox[i].Height = 70;
                // 456 − 79 − 55 = 322 units of room for the 320-wide box, the same as on the other
                // pages.
                textBox[i].Margin = new Thickness(79, 9, 55, 9);
                textBox[i].InputScope = new InputScope { Names = { new InputScopeName { NameValue = InputScopeNameValue.Number } } };
                //INITIALISIERE DIE GEWÜNSCHTEN EINHEITEN
                using (IsolatedStorageFile isoFILE = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    // Converter\temperature.xml must already exist; FileMode.Open does not create
                    // it.
                    IsolatedStorageFileStream inputStreamXML = isoFILE.OpenFile("Converter\\temperature.xml", FileMode.Open);

                    using (StreamReader inputXML = new StreamReader(inputStreamXML))
                    {
                        XElement root = XElement.Parse(inputXML.ReadToEnd());
                        if (root.Name.LocalName != null)
                        {
                            // The element name comes from temperatureName[i]; a missing element
                            // gives null and a NullReferenceException on the next line.
                            XElement unit = root.Element(temperatureName[i]);
                            // For a value such as "a:-40", the text after the last colon is "-40".
                            // A value without a colon is used whole.
                            textBox[i].Text = unit.Value.Substring((unit.Value.LastIndexOf(":")) + 1);
                            textBox[i].Tag = unit.Value.Substring((unit.Value.LastIndexOf(":")) + 1);
                            // A parse failure throws FormatException and stops the loop, so no
                            // rows after this one are built.
                            temperatures[i] = Double.Parse(unit.Value.Substring((unit.Value.LastIndexOf(":")) + 1));
                        }
                        inputXML.Dispose();
                        inputStreamXML.Dispose();
                    }
                }

                // Same shared focus handler as the other pages.
                textBox[i].GotFocus += new RoutedEventHandler(Logic_GotFocus);

                button[i] = new Button();
                button[i].Name = "btn_" + i;
                button[i].Width = 70;
                button[i].Height = 70;
                button[i].BorderThickness = new Thickness(0);
                button[i].Margin = new Thickness(385, 0, 0, 0);
                button[i].Click += new RoutedEventHandler(Logic_Click);
                ImageBrush brush = new ImageBrush();
                brush.ImageSource = new BitmapImage(new Uri("Pictures/convert_button.png", UriKind.Relative));
                button[i].Background = brush;

                // Image first so the label is drawn over it.
                grid[i].Children.Add(image[i]);
                grid[i].Children.Add(textBlock[i]);
                grid[i].Children.Add(textBox[i]);
                grid[i].Children.Add(button[i]);
                stackPanel.Children.Add(grid[i]);
            }
        }

        /// <summary>
        /// Builds count weight rows. Labels exist for indexes 0 to 8, and count must fit the shared
        /// arrays and weightName.
        /// </summary>
        private void InitializeWeightPage(Int32 count)
        {
            LoadXML();
            for (Int32 i = 0; i < count; i++)
            {
                grid[i] = new Grid();
                grid[i].Name = "gridPanel" + i;
                grid[i].Width = 456;
                grid[i].Height = 88;
                grid[i].Margin = new Thickness(0, 0, 0, 0);

                textBlock[i] = new TextBlock();
                textBlock[i].Name = "textBlock_" + i;
                textBlock[i].FontSize = 21;
                textBlock[i].Height = 70;
                // This label is 80 wide, 10 more than on the other pages, while its right margin
                // of 377 still leaves 456 − 377 = 79 units of room.
                textBlock[i].Width = 80;
                // The unit order here must match weightName and weights, which the loop below
                // indexes with the same i.
                switch (i)
                {
                    case 0:
                        textBlock[i].Text = "Ton";
                        break;
                    case 1:
                        textBlock[i].Text = "Kg";
                        break;
                    case 2:
                        textBlock[i].Text = "g";
                        break;
                    case 3:
                        textBlock[i].Text = "mg";
                        break;
                    case 4:
                        textBlock[i].Text = "lbt";
                        break;
                    case 5:
                        textBlock[i].Text = "oz t";
                        break;
                    case 6:
                        textBlock[i].Text = "dw t";
                        break;
                    case 7:
                        textBlock[i].Text = "oz";
                        break;
                    case 8:
                        textBlock[i].Text = "lb";
                        break;
                }
                // Same top 28 and bottom -10 as the other pages, giving 70 units of height.
                textBlock[i].Margin = new Thickness(0, 28, 377, -10);
                textBlock[i].TextAlignment = TextAlignment.Left;

                image[i] = new Image();
                image[i].Width = 80;
                image[i].Height = 50;
                image[i].Margin = new Thickness(0, 9, 377, 9);
                image[i].Source = new BitmapImage(new Uri("Pictures/blue_bg.png", UriKind.Relative));

                textBox[i] = new TextBox();
                textBox[i].Name = "textBox_" + i;
                textBox[i].Width = 320;
                textBox[i].Height = 70;
                textBox[i].Margin = new Thickness(79, 9, 55, 9);
                // Numeric soft keyboard, as on the other pages.
                textBox[i].InputScope = new InputScope { Names = { new InputScopeName { NameValue = InputScopeNameValue.Number } } };
                //INITIALISIERE DIE GEWÜNSCHTEN EINHEITEN
                using (IsolatedStorageFile isoFILE = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    // Converter\weight.xml is opened with FileMode.Open and must exist; it is
                    // reparsed for every row.
                    IsolatedStorageFileStream inputStreamXML = isoFILE.OpenFile("Converter\\weight.xml", FileMode.Open);

                    using (StreamReader inputXML = new StreamReader(inputStreamXML))
                    {
                        XElement root = XElement.Parse(inputXML.ReadToEnd());
                        if (root.Name.LocalName != null)
                        {
                            // A missing child named weightName[i] gives null here and a
                            // NullReferenceException on the next line.
                            XElement unit = root.Element(weightName[i]);
                            textBox[i].Text = unit.Value.Substring((unit.Value.LastIndexOf(":")) + 1);
                            textBox[i].Tag = unit.Value.Substring((unit.Value.LastIndexOf(":")) + 1);
                            // The text after the last colon becomes the row's starting weight.
                            // Text that is not a number throws FormatException.
                            weights[i] = Double.Parse(unit.Value.Substring((unit.Value.LastIndexOf(":")) + 1));
                        }
                        inputXML.Dispose();
                        inputStreamXML.Dispose();
                    }
                }

                textBox[i].GotFocus += new RoutedEventHandler(Logic_GotFocus);

                button[i] = new Button();
                button[i].Name = "btn_" + i;
                button[i].Width = 70;
                button[i].Height = 70;
                button[i].BorderThickness = new Thickness(0);
                button[i].Margin = new Thickness(385, 0, 0, 0);
                // Shared click handler; the button's Name ends in the row index i.
                button[i].Click += new RoutedEventHandler(Logic_Click);
                ImageBrush brush = new ImageBrush();
                brush.ImageSource = new BitmapImage(new Uri("Pictures/convert_button.png", UriKind.Relative));
                button[i].Background = brush;

                grid[i].Children.Add(image[i]);
                grid[i].Children.Add(textBlock[i]);
                grid[i].Children.Add(textBox[i]);
                grid[i].Children.Add(button[i]);
                // The finished row is appended below the earlier weight rows.
                stackPanel.Children.Add(grid[i]);
            }
        }
        #endregion
    }
}
