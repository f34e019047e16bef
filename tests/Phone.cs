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

        // A file that the app keeps in isolated storage.
        public static XElement StoredFile(string path)
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            using (Stream stream = store.OpenFile(path, FileMode.Open))
                return XElement.Load(stream);
        }

        public static void EditStoredFile(string path, Action<XElement> edit)
        {
            XElement root = StoredFile(path);
            edit(root);
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            using (Stream stream = store.OpenFile(path, FileMode.Create))
                root.Save(stream);
        }
    }
}
