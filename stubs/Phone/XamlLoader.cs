// Stand-in for the phone's XAML reader, behind Application.LoadComponent: builds the elements of
// an embedded XAML file onto its component. Attributes set properties or join events to the
// component's handlers; property elements and content fill the element. Markup extensions
// ({StaticResource ...}), attached properties and what the stand-in does not model (looks that it
// never draws, such as fonts, orientation or row definitions) are left out.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml.Linq;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone
{
    internal static class XamlLoader
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
        private static readonly XNamespace Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";

        internal static XDocument Read(Assembly assembly, string path)
        {
            using (Stream stream = assembly.GetManifestResourceStream(path))
            {
                if (stream == null)
                    throw new InvalidOperationException($"There is no XAML at /{path}.");
                return XDocument.Load(stream);
            }
        }

        internal static void Load(object component, XDocument xaml) => Fill(component, xaml.Root, component);

        private static void Fill(object target, XElement element, object component)
        {
            Type type = target.GetType();
            foreach (XAttribute attribute in element.Attributes())
            {
                string name = attribute.Name.LocalName;
                if (attribute.IsNamespaceDeclaration || attribute.Value.StartsWith("{") || name.Contains('.'))
                    continue;
                if (attribute.Name.Namespace == X)
                {
                    if (name == "Name")
                        ((FrameworkElement)target).Name = attribute.Value;
                    continue;
                }
                EventInfo handled = type.GetEvent(name);
                if (handled != null)
                {
                    MethodInfo handler = component.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                        ?? throw new InvalidOperationException($"{component.GetType().Name} has no handler {attribute.Value}.");
                    handled.AddEventHandler(target, Delegate.CreateDelegate(handled.EventHandlerType, component, handler));
                    continue;
                }
                PropertyInfo property = type.GetProperty(name);
                // The stub skips an attribute that names no writable property silently, as
                // SetProperty does with a property element that names no property, whereas the
                // phone's XAML reader fails with a parse error.
                if (property != null && property.CanWrite)
                    property.SetValue(target, Convert(attribute.Value, property.PropertyType));
            }
            foreach (XElement child in element.Elements())
            {
                string name = child.Name.LocalName;
                if (name.Contains('.'))
                    SetProperty(target, name.Substring(name.IndexOf('.') + 1), child, component);
                else
                    AddContent(target, Create(child, component));
            }
        }

        private static void SetProperty(object target, string name, XElement element, object component)
        {
            PropertyInfo property = target.GetType().GetProperty(name);
            if (property == null)
                return;
            foreach (XElement child in element.Elements())
            {
                object value = Create(child, component);
                if (property.GetValue(target) is IList list)
                    list.Add(value);
                else
                    property.SetValue(target, value);
            }
        }

        private static void AddContent(object target, object content)
        {
            switch (target)
            {
                case Panel panel:
                    panel.Children.Add((UIElement)content);
                    break;
                case ContentControl control:
                    control.Content = content;
                    break;
                case ApplicationBar bar:
                    bar.Buttons.Add(content);
                    break;
                default:
                    throw new InvalidOperationException($"{target.GetType().Name} takes no content.");
            }
        }

        private static object Create(XElement element, object component)
        {
            string clrNamespace = element.Name.Namespace == Presentation
                ? "System.Windows.Controls"
                : element.Name.NamespaceName.Substring("clr-namespace:".Length).Split(';')[0];
            // Types come only from the stub's own assembly, and the default namespace only from
            // System.Windows.Controls, whereas the phone's reader maps that namespace to several
            // namespaces and loads a clr-namespace from the assembly it names.
            Type type = typeof(XamlLoader).Assembly.GetType(clrNamespace + "." + element.Name.LocalName)
                ?? throw new InvalidOperationException($"Unknown element {element.Name.LocalName}.");
            object created = Activator.CreateInstance(type);
            Fill(created, element, component);
            return created;
        }

        private static object Convert(string value, Type type)
        {
            if (type == typeof(string) || type == typeof(object))
                return value;
            if (type.IsEnum)
                return Enum.Parse(type, value);
            if (type == typeof(Uri))
                return new Uri(value, UriKind.RelativeOrAbsolute);
            if (type == typeof(ImageSource))
                return new BitmapImage(new Uri(value, UriKind.RelativeOrAbsolute));
            if (type == typeof(Thickness))
            {
                double[] lengths = value.Split(',').Select(length => double.Parse(length, CultureInfo.InvariantCulture)).ToArray();
                return lengths.Length == 1 ? new Thickness(lengths[0]) : new Thickness(lengths[0], lengths[1], lengths[2], lengths[3]);
            }
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
