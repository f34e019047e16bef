using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

// The tests share the app's isolated storage, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Converter.Tests
{
    // Starts the app as example/ does and types the commands into the stand-in phone.
    internal static class Phone
    {
        public static void EmptyStore()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
                store.Remove();
        }

        // All that the phone printed.
        public static string Run(params string[] commands)
        {
            var output = new StringWriter();
            Microsoft.Phone.Device.Run(new App(), "/MainPage.xaml", new StringReader(string.Join("\n", commands)), output);
            return output.ToString();
        }

        // The last page printed before the app closed.
        public static string LastScreen(string output)
        {
            return output.Substring(output.LastIndexOf("=== /", StringComparison.Ordinal));
        }

        // The text of box textBox_ROW on a printed page.
        public static string Box(string screen, int row)
        {
            return Regex.Match(screen, $@"\[textBox_{row}: ([^\]]*)\]").Groups[1].Value;
        }

        // Changes a file that the app keeps in isolated storage.
        public static void EditStoredFile(string path, Action<XElement> edit)
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                XElement root;
                using (Stream stream = store.OpenFile(path, FileMode.Open))
                    root = XElement.Load(stream);
                edit(root);
                using (Stream stream = store.OpenFile(path, FileMode.Create))
                    root.Save(stream);
            }
        }
    }
}
