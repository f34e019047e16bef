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
        /// Focus handler: blanks the first N value fields of the current category, where N is that
        /// category's unit count (e.g. 12 for Length, 5 for Temperature). Categories other than
        /// those listed clear nothing.
        /// </summary>
        public void Logic_GotFocus(object sender, RoutedEventArgs e)
        {
            if (para == "Length")
            {
                // The loop bound must match the number of units shown for this category, and
                // textBox must hold at least that many entries or indexing throws.
                for (int j = 0; j < 12; j++)
                {
                    textBox[j].Text = "";
                }
            }
            if (para == "Power")
            {
                for (int j = 0; j < 10; j++)
                {
                    textBox[j].Text = "";
                }
            }
            if (para == "Area")
            {
                for (int j = 0; j < 11; j++)
                {
                    textBox[j].Text = "";
                }
            }
            if (para == "Volume")
            {
                for (int j = 0; j < 13; j++)
                {
                    textBox[j].Text = "";
                }
            }
            if (para == "Pressure")
            {
                for (int j = 0; j < 13; j++)
                {
                    textBox[j].Text = "";
                }
            }
            if (para == "Temperature")
            {
                for (int j = 0; j < 5; j++)
                {
                    textBox[j].Text = "";
                }
            }
            if (para == "Weight")
            {
                for (int j = 0; j < 9; j++)
                {
                    textBox[j].Text = "";
                }
            }
            if (para == "Currency")
            {
                // Currency uses the most fields here (14), so textBox needs at least 14 entries.
                for (int j = 0; j < 14; j++)
                {
                    textBox[j].Text = "";
                }
            }
            if (para == "Heat")
            {
                for (int j = 0; j < 8; j++)
                {
                    textBox[j].Text = "";
                }
            }
        }
    }
}
