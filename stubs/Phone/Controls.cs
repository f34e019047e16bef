// Stand-in for the phone's Silverlight controls, brushes, images and input types, with only the
// members that the app and its XAML use. They hold their values; nothing is drawn.
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        public Brush Background { get; set; }
        public Thickness BorderThickness { get; set; }
    }

    public class ContentControl : Control
    {
        public object Content { get; set; }

        internal override IEnumerable<UIElement> VisualChildren()
        {
            if (Content is UIElement element)
                yield return element;
        }
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();

        internal override IEnumerable<UIElement> VisualChildren() => Children;
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class ScrollViewer : ContentControl
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = "";
        public double FontSize { get; set; }
        public TextAlignment TextAlignment { get; set; }
    }

    public class TextBox : Control
    {
        public string Text { get; set; } = "";
        public InputScope InputScope { get; set; }
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        internal void RaiseClick() => Click?.Invoke(this, new RoutedEventArgs());
    }

    public class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }
    }
}

namespace System.Windows.Media
{
    public abstract class Brush
    {
    }

    public class ImageBrush : Brush
    {
        public ImageSource ImageSource { get; set; }
    }

    public abstract class ImageSource
    {
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage : ImageSource
    {
        public BitmapImage(Uri uriSource)
        {
            UriSource = uriSource;
        }

        public Uri UriSource { get; }
    }
}

namespace System.Windows.Input
{
    public class InputScope
    {
        public List<InputScopeName> Names { get; } = new List<InputScopeName>();
    }

    public class InputScopeName
    {
        public InputScopeNameValue NameValue { get; set; }
    }

    public enum InputScopeNameValue
    {
        /// <summary>
        /// The phone's InputScopeNameValue has many more input scopes, but this stub defines Number
        /// alone.
        /// </summary>
        Number
    }

    public class MouseButtonEventArgs : RoutedEventArgs
    {
    }

    public static class FocusManager
    {
        public static object GetFocusedElement() => Microsoft.Phone.Device.Current?.Focused;
    }
}
