/*
 * Opens the About page from its home tile, taps the mail and link buttons and checks what each
 * prints, then checks that back returns to the home page.
 */
using Xunit;

namespace Converter.Tests
{
    public class AboutTests
    {
        public AboutTests()
        {
            Phone.EmptyStore();
        }

        [Fact]
        public void TheButtonsOpenTheirMailOrAddressAndBackReturnsHome()
        {
            string output = Phone.Run("tap img_About", "tap csmmmooo", "tap Twitter", "tap back");

            // After the mail request the About page is printed again.
            Assert.Contains("> tap csmmmooo\nopens mail to: support@vendor.example; subject: ; body: \n=== /About.xaml ===", output);
            Assert.Contains("> tap Twitter\nopens browser: http://www.twitter.com/vendor\n", output);
            Assert.StartsWith("=== /MainPage.xaml ===", Phone.LastScreen(output));
        }
    }
}
