/*
 * Handles the taps on the about page by handing each one to a phone launcher task. Most handlers
 * build a WebBrowserTask with a fixed address; ShareThis_Click and csmmmooo_Click build an
 * EmailComposeTask; back_Click steps back along the navigation stack. No state is shared between
 * handlers. Each one creates a new task object, sets its fields and calls Show, which sends the
 * app to the background while the browser or mail app runs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace Converter
{
    public partial class About : PhoneApplicationPage
    {
        public About()
        {
            // Loads the page's XAML, which binds each button's Click event to the handlers below,
            // so renaming a handler here means renaming it in the markup as well.
            InitializeComponent();
        }

        private void ShareThis_Click(object sender, RoutedEventArgs e)
        {
            // Only the subject and body are prefilled, and no recipient is set. Show opens the
            // mail composer, where the user picks who to send to and can edit the text first.
            EmailComposeTask share = new EmailComposeTask();
            share.Subject = "Cost per KM";
            share.Body = "Dear friends, I am now using the Cost per KM, it is very useful. you can: http://www.vendor.example looking to play it Vendor shop or search for ";
            share.Show();
        }

        private void CommentUs_Click(object sender, RoutedEventArgs e)
        {
            WebBrowserTask web = new WebBrowserTask();
            web.URL = "http://www.vendor.example";
            web.Show();
        }

        private void MoreRALTADOR_Click(object sender, RoutedEventArgs e)
        {
            // Uses the same address as CommentUs_Click and mivito_Click, so all three buttons open
            // the same page.
            WebBrowserTask web = new WebBrowserTask();
            web.URL = "http://www.vendor.example";
            web.Show();
        }

        private void csmmmooo_Click(object sender, RoutedEventArgs e)
        {
            // Only the recipient is filled in. The subject and body start empty for the user to
            // write.
            EmailComposeTask email = new EmailComposeTask();
            email.To = "support@vendor.example";
            email.Show();
        }

        private void mivito_Click(object sender, RoutedEventArgs e)
        {
            WebBrowserTask web = new WebBrowserTask();
            web.URL = "http://www.vendor.example";
            web.Show();
        }

        /// <summary>
        /// Each of these buttons opens one fixed external page in the phone browser. The app is put
        /// in the background, and returning brings the user back to this page.
        /// </summary>
        private void Photos_Click(object sender, RoutedEventArgs e)
        {
            WebBrowserTask web = new WebBrowserTask();
            web.URL = "http://www.flickr.com/photos/vendor/";
            web.Show();
        }

        private void Feed_Click(object sender, RoutedEventArgs e)
        {
            WebBrowserTask web = new WebBrowserTask();
            web.URL = "http://feeds.feedburner.com/vendor";
            web.Show();
        }

        private void Videos_Click(object sender, RoutedEventArgs e)
        {
            WebBrowserTask web = new WebBrowserTask();
            web.URL = "http://www.youtube.com/user/vendor";
            web.Show();
        }

        private void Facebook_Click(object sender, RoutedEventArgs e)
        {
            WebBrowserTask web = new WebBrowserTask();
            web.URL = "http://www.facebook.com/pages/Vendor/000000000";
            web.Show();
        }

        private void Twitter_Click(object sender, RoutedEventArgs e)
        {
            WebBrowserTask web = new WebBrowserTask();
            web.URL = "http://www.twitter.com/vendor";
            web.Show();
        }

        /// <summary>
        /// GoBack needs an entry in the back stack. This page is only reached by navigating from
        /// the home screen, so one is always there.
        /// </summary>
        private void back_Click(object sender, RoutedEventArgs e)
        {
            this.NavigationService.GoBack();
        }
    }
}
