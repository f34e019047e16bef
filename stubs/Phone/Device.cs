// Stand-in for the phone itself: a console. It starts the app as the phone's host does, prints
// the current page as text after each input and reads one command a line:
//   tap NAME         tap the element so named (button, image or text box)
//   type NAME TEXT   tap the text box, set its text, close the keyboard
//   appbar TEXT      tap the application bar button with that text
//   back             the hardware back key
//   wait             run the callbacks of pending downloads until none is pending
//   ok / cancel      answer the message box on screen
// End of input closes the app. The UI thread has a SynchronizationContext, so download
// callbacks come back on it one at a time, when the user waits for them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone
{
    public sealed class Device
    {
        private readonly Application app;
        private readonly TextReader input;
        private readonly TextWriter output;
        private readonly bool echo;
        private readonly UiContext ui = new UiContext();
        private Control focused;

        private Device(Application app, TextReader input, TextWriter output, bool echo)
        {
            this.app = app;
            this.input = input;
            this.output = output;
            this.echo = echo;
        }

        internal static Device Current { get; private set; }

        private PhoneApplicationFrame Frame => app.Frame;

        // The control that has the focus.
        internal Control Focused => focused;

        private PhoneApplicationPage Page => Frame.Content as PhoneApplicationPage;

        public static void Run(Application app, string startPage)
        {
            Run(app, startPage, Console.In, Console.Out, Console.IsInputRedirected);
        }

        public static void Run(Application app, string startPage, TextReader input, TextWriter output)
        {
            Run(app, startPage, input, output, true);
        }

        private static void Run(Application app, string startPage, TextReader input, TextWriter output, bool echo)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            CultureInfo culture = CultureInfo.CurrentCulture;
            Current = new Device(app, input, output, echo);
            SynchronizationContext.SetSynchronizationContext(Current.ui);
            // The phone's region setting: PHONE_REGION, or en-US.
            CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo(Environment.GetEnvironmentVariable("PHONE_REGION") ?? "en-US");
            try
            {
                Current.Start(startPage);
            }
            finally
            {
                Current = null;
                SynchronizationContext.SetSynchronizationContext(context);
                CultureInfo.CurrentCulture = culture;
            }
        }

        private void Start(string startPage)
        {
            if (!Execute(() =>
            {
                foreach (PhoneApplicationService service in app.ApplicationLifetimeObjects.OfType<PhoneApplicationService>())
                    service.RaiseLaunching();
                Frame.Navigate(new Uri(startPage, UriKind.Relative));
            }))
                return;
            while (true)
            {
                PrintScreen();
                string line = ReadLine();
                if (line == null)
                {
                    Close();
                    return;
                }
                if (!Execute(() => Command(line)))
                    return;
            }
        }

        // Runs one input and the navigation it asked for; false when the app has closed.
        private bool Execute(Action action)
        {
            try
            {
                Dispatch(action);
                Dispatch(() =>
                {
                    PhoneApplicationPage page = Page;
                    while (Frame.HasPending)
                        Frame.CompletePending();
                    if (Page != page)
                        focused = null;
                });
                return true;
            }
            catch (AppClosed)
            {
                return false;
            }
        }

        // Runs code of the app; an exception that no handler takes closes the app, as on the phone.
        private void Dispatch(Action action)
        {
            try
            {
                action();
            }
            catch (AppClosed)
            {
                throw;
            }
            catch (Exception exception)
            {
                if (app.RaiseUnhandledException(exception))
                    return;
                output.WriteLine($"app closed: unhandled {exception.GetType().Name}: {exception.Message}");
                throw new AppClosed();
            }
        }

        private void Command(string line)
        {
            string[] words = line.Trim().Split(' ', 2);
            string rest = words.Length > 1 ? words[1] : "";
            switch (words[0])
            {
                case "tap":
                    Tap(rest);
                    break;
                case "type":
                    string[] nameAndText = rest.Split(' ', 2);
                    // The text is set in one step, so of the events the phone raises while the
                    // user types, only GotFocus and LostFocus arrive, because the stub text box
                    // has no TextChanged or key events.
                    if (Find(nameAndText[0]) is TextBox box)
                    {
                        Focus(box);
                        box.Text = nameAndText.Length > 1 ? nameAndText[1] : "";
                        focused = null;
                        box.RaiseLostFocus();
                    }
                    else
                        Refuse($"there is no text box {nameAndText[0]} on this page");
                    break;
                case "appbar":
                    ApplicationBar bar = Page.ApplicationBar;
                    ApplicationBarIconButton button = bar != null && bar.IsVisible
                        ? bar.Buttons.OfType<ApplicationBarIconButton>().FirstOrDefault(b => b.Text == rest)
                        : null;
                    // The stub button has no IsEnabled, so any button of a visible bar can be
                    // tapped here, whereas the phone ignores a tap on a disabled one.
                    if (button != null)
                        button.RaiseClick();
                    else
                        Refuse($"there is no application bar button {rest} on this page");
                    break;
                case "back":
                    var args = new CancelEventArgs();
                    Page.OnBackKeyPress(args);
                    if (args.Cancel)
                        break;
                    if (!Frame.CanGoBack)
                    {
                        Close();
                        throw new AppClosed();
                    }
                    Frame.GoBack();
                    break;
                case "wait":
                    Wait();
                    break;
                case "ok":
                case "cancel":
                    Refuse("there is no message box to answer");
                    break;
                default:
                    Refuse($"unknown command: {line}");
                    break;
            }
        }

        private void Tap(string name)
        {
            switch (Find(name))
            {
                case Button button:
                    Focus(button);
                    button.RaiseClick();
                    break;
                case TextBox box:
                    Focus(box);
                    break;
                case Image image:
                    // Only MouseLeftButtonDown reaches an image here, whereas the phone also
                    // raises MouseLeftButtonUp and Tap for a tap.
                    image.RaiseMouseLeftButtonDown();
                    break;
                default:
                    Refuse($"there is nothing to tap named {name} on this page");
                    break;
            }
        }

        private UIElement Find(string name) => string.IsNullOrEmpty(name) ? null : Page.FindName(name) as UIElement;

        private void Focus(Control control)
        {
            if (focused == control)
                return;
            Control previous = focused;
            focused = control;
            previous?.RaiseLostFocus();
            control.RaiseGotFocus();
        }

        private void Refuse(string reason) => output.WriteLine("refused: " + reason);

        // Runs posted callbacks until no download is pending, for ten seconds at most.
        private void Wait()
        {
            DateTime end = DateTime.UtcNow.AddSeconds(10);
            while (ui.Busy)
            {
                TimeSpan left = end - DateTime.UtcNow;
                if (left <= TimeSpan.Zero)
                {
                    output.WriteLine("wait: still pending after ten seconds");
                    return;
                }
                if (ui.TryTake(left, out Action callback))
                    Dispatch(callback);
            }
        }

        internal MessageBoxResult ShowMessage(string text, string caption, MessageBoxButton button)
        {
            string answers = button == MessageBoxButton.OKCancel ? "ok / cancel" : "ok";
            while (true)
            {
                output.WriteLine($"[message: {caption}] {text} ({answers})");
                string line = ReadLine();
                if (line == null)
                {
                    Close();
                    throw new AppClosed();
                }
                switch (line.Trim())
                {
                    case "ok":
                        return MessageBoxResult.OK;
                    case "cancel" when button == MessageBoxButton.OKCancel:
                        return MessageBoxResult.Cancel;
                    case "wait":
                        Wait();
                        break;
                    default:
                        Refuse("a message box is open: answer it, or wait");
                        break;
                }
            }
        }

        internal void Launch(string what) => output.WriteLine("opens " + what);

        private string ReadLine()
        {
            output.Write("> ");
            string line = input.ReadLine();
            if (echo)
                output.WriteLine(line ?? "");
            return line;
        }

        private void Close()
        {
            foreach (PhoneApplicationService service in app.ApplicationLifetimeObjects.OfType<PhoneApplicationService>())
                service.RaiseClosing();
            output.WriteLine("app closed");
        }

        private void PrintScreen()
        {
            output.WriteLine($"=== {Frame.CurrentSource} ===");
            if (app.RootVisual != Frame)
            {
                output.WriteLine("(splash screen)");
                return;
            }
            Print(Page);
            ApplicationBar bar = Page.ApplicationBar;
            if (bar != null && bar.IsVisible)
                output.WriteLine("appbar: " + string.Join(" | ", bar.Buttons.OfType<ApplicationBarIconButton>().Select(b => b.Text)));
        }

        // A grid of plain elements is one line; other panels put each element on its own line.
        private void Print(UIElement element)
        {
            if (element is Grid grid && grid.Children.All(IsPlain))
            {
                string line = string.Join("  ", grid.Children.Select(Text).Where(text => !string.IsNullOrEmpty(text)));
                if (line.Length > 0)
                    output.WriteLine(line);
            }
            else if (IsPlain(element))
            {
                string text = Text(element);
                if (!string.IsNullOrEmpty(text))
                    output.WriteLine(text);
            }
            else
                foreach (UIElement child in element.VisualChildren())
                    Print(child);
        }

        private static bool IsPlain(UIElement element) => element is Button || !(element is Panel || element is ContentControl);

        private static string Text(UIElement element)
        {
            switch (element)
            {
                case TextBlock block:
                    return block.Text;
                case TextBox box:
                    return $"[{box.Name}: {box.Text}]";
                case Button button:
                    return button.Content is string caption ? $"({button.Name}: {caption})" : $"({button.Name})";
                case Image image:
                    return image.Name == null ? null : $"<{image.Name}>";
                default:
                    return null;
            }
        }

        private sealed class AppClosed : Exception
        {
        }

        // The UI thread's queue of posted callbacks; it counts the downloads still running.
        private sealed class UiContext : SynchronizationContext
        {
            private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
            private int pending;

            internal bool Busy => Volatile.Read(ref pending) > 0 || queue.Count > 0;

            public override void Post(SendOrPostCallback d, object state) => queue.Add(() => d(state));

            public override void OperationStarted() => Interlocked.Increment(ref pending);

            public override void OperationCompleted() => Interlocked.Decrement(ref pending);

            public override SynchronizationContext CreateCopy() => this;

            internal bool TryTake(TimeSpan timeout, out Action callback) => queue.TryTake(out callback, timeout);
        }
    }
}
