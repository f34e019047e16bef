// Stand-in for the phone's Silverlight runtime (System.Windows): the application, its elements'
// base classes and the message box, with only the members that the app uses. Nothing is drawn;
// the stand-in phone (Device.cs) prints the page as text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Interop;
using Microsoft.Phone;
using Microsoft.Phone.Controls;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public SilverlightHost Host { get; } = new SilverlightHost();

        public UIElement RootVisual { get; set; }

        public IList ApplicationLifetimeObjects { get; } = new List<object>();

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        // The first frame that the app creates; the host navigates it.
        internal PhoneApplicationFrame Frame { get; set; }

        // Reads the XAML embedded in the component's assembly ("/Assembly;component/Path.xaml")
        // and builds its elements onto the component.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string path = resourceLocator.OriginalString;
            path = path.Substring(path.IndexOf(";component/", StringComparison.Ordinal) + ";component/".Length);
            XamlLoader.Load(component, XamlLoader.Read(component.GetType().Assembly, path));
        }

        // Returns true when a handler took the exception.
        internal bool RaiseUnhandledException(Exception exception)
        {
            var args = new ApplicationUnhandledExceptionEventArgs(exception);
            UnhandledException?.Invoke(this, args);
            return args.Handled;
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception exception)
        {
            ExceptionObject = exception;
        }

        public Exception ExceptionObject { get; }

        public bool Handled { get; set; }
    }

    public class UIElement
    {
        public event RoutedEventHandler GotFocus;
        public event RoutedEventHandler LostFocus;
        public event EventHandler<Input.MouseButtonEventArgs> MouseLeftButtonDown;

        internal void RaiseGotFocus() => GotFocus?.Invoke(this, new RoutedEventArgs());
        internal void RaiseLostFocus() => LostFocus?.Invoke(this, new RoutedEventArgs());
        internal void RaiseMouseLeftButtonDown() => MouseLeftButtonDown?.Invoke(this, new Input.MouseButtonEventArgs());

        // The elements inside this one, in the order they are shown.
        internal virtual IEnumerable<UIElement> VisualChildren() => Array.Empty<UIElement>();
    }

    public class FrameworkElement : UIElement
    {
        public string Name { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public Thickness Margin { get; set; }
        public object Tag { get; set; }

        // Finds a named element among this one and those inside it.
        public object FindName(string name)
        {
            if (Name == name)
                return this;
            foreach (UIElement child in VisualChildren())
            {
                object found = (child as FrameworkElement)?.FindName(name);
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    public struct Thickness
    {
        public Thickness(double uniformLength) : this(uniformLength, uniformLength, uniformLength, uniformLength)
        {
        }

        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; }
        public double Top { get; }
        public double Right { get; }
        public double Bottom { get; }
    }

    public enum TextAlignment
    {
        Center,
        Left
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public enum MessageBoxButton
    {
        OK,
        OKCancel
    }

    public enum MessageBoxResult
    {
        OK = 1,
        Cancel = 2
    }

    public static class MessageBox
    {
        // Shows the box on the stand-in phone and waits for the user's answer.
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            return Device.Current.ShowMessage(messageBoxText, caption, button);
        }
    }
}

namespace System.Windows.Interop
{
    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }
}
