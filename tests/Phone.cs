using System;
using System.IO;
using System.IO.IsolatedStorage;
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
    }
}
