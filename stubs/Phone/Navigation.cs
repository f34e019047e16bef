// Stand-in for the phone's page navigation (System.Windows.Navigation) and its page and frame
// (Microsoft.Phone.Controls). As on the phone, a request to navigate or go back is carried out
// after the current handler returns, and a later request before then replaces it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Shell;

namespace System.Windows.Navigation
{
    public class NavigationService
    {
        private readonly Microsoft.Phone.Controls.PhoneApplicationFrame frame;

        internal NavigationService(Microsoft.Phone.Controls.PhoneApplicationFrame frame)
        {
            this.frame = frame;
        }

        public bool Navigate(Uri source) => frame.Navigate(source);

        public void GoBack() => frame.GoBack();
    }

    public class NavigationContext
    {
        internal NavigationContext(Uri source)
        {
            string text = source.OriginalString;
            int start = text.IndexOf('?');
            if (start < 0)
                return;
            foreach (string pair in text.Substring(start + 1).Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = pair.Split('=', 2);
                QueryString[Uri.UnescapeDataString(parts[0])] = parts.Length > 1 ? Uri.UnescapeDataString(parts[1]) : "";
            }
        }

        public IDictionary<string, string> QueryString { get; } = new Dictionary<string, string>();
    }

    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(object content, Uri uri)
        {
            Content = content;
            Uri = uri;
        }

        public object Content { get; }

        public Uri Uri { get; }
    }

    public class NavigationFailedEventArgs : EventArgs
    {
        public NavigationFailedEventArgs(Uri uri, Exception exception)
        {
            Uri = uri;
            Exception = exception;
        }

        public Uri Uri { get; }

        public Exception Exception { get; }

        public bool Handled { get; set; }
    }
}

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : ContentControl
    {
        public NavigationService NavigationService { get; internal set; }

        public NavigationContext NavigationContext { get; internal set; }

        public ApplicationBar ApplicationBar { get; set; }

        // The address that the page was made for.
        internal Uri Source { get; set; }

        protected internal virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        protected internal virtual void OnBackKeyPress(CancelEventArgs e)
        {
        }
    }

    public class PhoneApplicationFrame : ContentControl
    {
        private readonly Stack<PhoneApplicationPage> backStack = new Stack<PhoneApplicationPage>();
        private Uri pendingSource;
        private bool pendingBack;

        public PhoneApplicationFrame()
        {
            Service = new NavigationService(this);
            if (Application.Current.Frame == null)
                Application.Current.Frame = this;
        }

        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        public bool CanGoBack => backStack.Count > 0;

        internal NavigationService Service { get; }

        internal Uri CurrentSource => (Content as PhoneApplicationPage)?.Source;

        internal bool HasPending => pendingSource != null || pendingBack;

        /// <summary>
        /// The stub frame only records the request and always returns true, because it has no
        /// Navigating event, so no handler can cancel a navigation as on the phone.
        /// </summary>
        public bool Navigate(Uri source)
        {
            pendingSource = source;
            pendingBack = false;
            return true;
        }

        public void GoBack()
        {
            if (!CanGoBack)
                throw new InvalidOperationException("There is no page to go back to.");
            pendingSource = null;
            pendingBack = true;
        }

        // Carries out the waiting request: back shows the same page object again, a new
        // navigation makes a new page from the x:Class of the XAML at that address.
        internal void CompletePending()
        {
            if (pendingBack)
            {
                pendingBack = false;
                Show(backStack.Pop());
                return;
            }
            Uri source = pendingSource;
            pendingSource = null;
            PhoneApplicationPage page;
            try
            {
                page = CreatePage(source);
            }
            catch (Exception exception)
            {
                var args = new NavigationFailedEventArgs(source, exception);
                NavigationFailed?.Invoke(this, args);
                if (args.Handled)
                    return;
                throw;
            }
            page.Source = source;
            page.NavigationService = Service;
            page.NavigationContext = new NavigationContext(source);
            if (Content is PhoneApplicationPage current)
                backStack.Push(current);
            Show(page);
        }

        private static PhoneApplicationPage CreatePage(Uri source)
        {
            Assembly assembly = Application.Current.GetType().Assembly;
            string path = source.OriginalString.Split('?')[0].TrimStart('/');
            string className = XamlLoader.Read(assembly, path).Root.Attribute(XamlLoader.X + "Class").Value;
            try
            {
                return (PhoneApplicationPage)Activator.CreateInstance(assembly.GetType(className, true));
            }
            catch (TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }

        /// <summary>
        /// Only Navigated and OnNavigatedTo run here, whereas the phone also calls OnNavigatingFrom
        /// and OnNavigatedFrom on the page being left, and its event arguments carry a
        /// NavigationMode.
        /// </summary>
        private void Show(PhoneApplicationPage page)
        {
            Content = page;
            var args = new NavigationEventArgs(page, page.Source);
            Navigated?.Invoke(this, args);
            page.OnNavigatedTo(args);
        }
    }
}
