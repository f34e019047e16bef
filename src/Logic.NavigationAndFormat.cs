/*
 * Routes the phone's back key through the page's own navigation service, opens the rate editing
 * page from an application bar button, and trims trailing zeros from number strings for display.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.IO.IsolatedStorage;

namespace Converter
{
    public partial class Logic : PhoneApplicationPage
    {
        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            this.NavigationService.GoBack();
            // The page goes back itself, so the key's own going back is cancelled.
            e.Cancel = true;
            base.OnBackKeyPress(e);
        }

        private void ApplicationBarIconButton_Click(object sender, EventArgs e)
        {
            // The relative URI points at the rate editing page in the same app package.
            this.NavigationService.Navigate(new System.Uri("/EditRates.xaml", System.UriKind.Relative));
        }

        private string StringFormat(string s)
        {
            // Only the first matching ending is trimmed: "000" drops four characters, taking the
            // point before it too, so "3.000" becomes "3"; "00" drops two, so "7.100" becomes
            // "7.1".
            if (s.EndsWith("000"))
            {
                s = s.Substring(0, s.Length - 4);
            }
            else if (s.EndsWith("00"))
            {
                s = s.Substring(0, s.Length - 2);
            }
            else if (s.EndsWith("0"))
            {
                s = s.Substring(0, s.Length - 1);
            }
            // A string with no trailing zero comes back unchanged.
            return s;
        }
    }
}
