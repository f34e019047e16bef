/*
 * Blanks the page's result text boxes when the page gets focus, so values left from the previous
 * entry disappear. The shared field para picks the unit category, and that category's name array
 * sets how many boxes, counted from index zero, are cleared.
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
        /// Neither sender nor e is read. If para matches none of the category strings, or is null,
        /// no box is touched.
        /// </summary>
        public void Logic_GotFocus(object sender, RoutedEventArgs e)
        {
            // The == on strings is an ordinal, case-sensitive comparison, so "length" would not
            // match here.
            if (para == "Length")
            {
                // The loop bound is the category's unit count, and textBox must hold at least
                // that many entries or indexing throws.
                for (int j = 0; j < lengthName.Length; j++)
                {
                    textBox[j].Text = "";
                }
            }
            if (para == "Power")
            {
                // Only the first powerName.Length boxes are blanked; any boxes beyond that count
                // keep their text.
                for (int j = 0; j < powerName.Length; j++)
                {
                    textBox[j].Text = "";
                }
            }
            if (para == "Area")
            {
                for (int j = 0; j < areaName.Length; j++)
                {
                    textBox[j].Text = "";
                }
            }
            if (para == "Volume")
            {
                for (int j = 0; j < volumeName.Length; j++)
                {
                    textBox[j].Text = "";
                }
            }
            if (para == "Pressure")
            {
                for (int j = 0; j < pressureName.Length; j++)
                {
                    textBox[j].Text = "";
                }
            }
            if (para == "Temperature")
            {
                for (int j = 0; j < temperatureName.Length; j++)
                {
                    textBox[j].Text = "";
                }
            }
            if (para == "Weight")
            {
                for (int j = 0; j < weightName.Length; j++)
                {
                    textBox[j].Text = "";
                }
            }
            if (para == "Currency")
            {
                // Currency sizes its loop from ratesName, not a name array called after the
                // category.
                for (int j = 0; j < ratesName.Length; j++)
                {
                    textBox[j].Text = "";
                }
            }
            if (para == "Heat")
            {
                for (int j = 0; j < heatName.Length; j++)
                {
                    textBox[j].Text = "";
                }
            }
        }
    }
}
