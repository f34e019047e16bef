// Stand-in for the phone's shell (application bar, application lifetime) and launchers
// (Microsoft.Phone.Shell, Microsoft.Phone.Tasks). The mail app and the browser are not rebuilt:
// a launcher prints what it would open.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Phone.Shell
{
    public class ApplicationBar
    {
        public bool IsVisible { get; set; } = true;

        public bool IsMenuEnabled { get; set; } = true;

        public IList Buttons { get; } = new List<object>();
    }

    public class ApplicationBarIconButton
    {
        public Uri IconUri { get; set; }

        public string Text { get; set; }

        public event EventHandler Click;

        internal void RaiseClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class PhoneApplicationService
    {
        public event EventHandler<LaunchingEventArgs> Launching;
        /// <summary>
        /// Activated and Deactivated are never raised here, because the console phone never leaves
        /// the app and returns to it, as the phone does when the user switches away and back.
        /// </summary>
        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;
        public event EventHandler<ClosingEventArgs> Closing;

        internal void RaiseLaunching() => Launching?.Invoke(this, new LaunchingEventArgs());

        internal void RaiseClosing() => Closing?.Invoke(this, new ClosingEventArgs());
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }
}

namespace Microsoft.Phone.Tasks
{
    public class EmailComposeTask
    {
        public string To { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }

        public void Show() => Device.Current.Launch($"mail to: {To}; subject: {Subject}; body: {Body}");
    }

    public class WebBrowserTask
    {
        public string URL { get; set; }

        public void Show() => Device.Current.Launch($"browser: {URL}");
    }
}

// Namespaces that the app's files import without using a type of them.
namespace Microsoft.Phone.Marketplace
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace System.Windows.Ink
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace System.Windows.Media.Animation
{
    internal static class NamespacePlaceholder
    {
    }
}
