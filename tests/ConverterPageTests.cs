/*
 * Drives the unit pages through Phone, with each test starting from an empty isolated store, and
 * reads results from the printed boxes: conversions for each category, a decimal-comma region, bad
 * input, clearing, stored tables and the back key.
 */
using System;
using System.Linq;
using Xunit;

namespace Converter.Tests
{
    public class ConverterPageTests
    {
        public ConverterPageTests()
        {
            Phone.EmptyStore();
        }

        // One value typed into a row other than the first and converted with that row's button.
        [Theory]
        [InlineData("Weight", 8, "1", 1, "0.454", 7, "16")]                // lb to kg and oz
        [InlineData("Length", 7, "1", 0, "1.609", 10, "5,280")]            // mi to km and ft
        [InlineData("Temperature", 1, "212", 0, "100", 2, "373.15")]       // F to C and K
        [InlineData("Pressure", 5, "1", 4, "101,325", 6, "760")]           // atm to Pa and mm Hg
        [InlineData("Volume", 3, "2.5", 0, "0.003", 6, "2,500")]           // dm³ to m³ and cm³
        [InlineData("Area", 2, "10000", 1, "1", 0, "0.01")]                // m² to ha and km²
        [InlineData("Power", 1, "1", 0, "1,000", 2, "1.341")]              // kW to W and hp
        [InlineData("Heat", 4, "1", 5, "859.971", 2, "1.36")]              // kWh to kcal and PS·h
        [InlineData("Currency", 4, "1", 0, "1.428", 1, "9.249")]           // EUR to USD and CNY
        public void EachCategoryConvertsARowIntoEveryOther(string category, int row, string value, int rowA, string expectedA, int rowB, string expectedB)
        {
            // Typing into a row and tapping that row's btn_ converts from it: for Temperature, 212
            // in row 1 gives 100 in row 0 and 373.15 in row 2, and results use grouping commas, as
            // in 5,280.
            string screen = Phone.LastScreen(Phone.Run("tap img_" + category, $"type textBox_{row} {value}", $"tap btn_{row}"));

            Assert.StartsWith("=== /Logic.xaml?para=" + category + " ===", screen);
            Assert.Equal(expectedA, Phone.Box(screen, rowA));
            Assert.Equal(expectedB, Phone.Box(screen, rowB));
        }

        [Fact]
        public void ARegionWithADecimalCommaConvertsTheSame()
        {
            // The finally block clears the variable so that later tests run in the default region;
            // the expected 1.428 is the same as in the Currency case of the theory.
            Environment.SetEnvironmentVariable("PHONE_REGION", "de-DE");
            try
            {
                string screen = Phone.LastScreen(Phone.Run("tap img_Currency", "type textBox_4 1", "tap btn_4"));

                Assert.Equal("1.428", Phone.Box(screen, 0));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PHONE_REGION", null);
            }
        }

        [Fact]
        public void TextThatIsNotANumberShowsTheMessageAndChangesNoBox()
        {
            string output = Phone.Run("tap img_Length", "type textBox_3 3.", "tap btn_3", "ok");

            Assert.Contains("> tap btn_3\n[message: Oops!] Please input valid number! (ok)\n> ok\n", output);
            // Splitting on the prompt gives one piece per command, after the start page. Dropping
            // each piece's echoed first line lets the page after typing, piece 2, be compared with
            // the page after ok, piece 4.
            string[] screens = output.Split("> ");
            Assert.Equal(screens[2].Substring(screens[2].IndexOf('\n')), screens[4].Substring(screens[4].IndexOf('\n')));
            // The rejected text stays in its box.
            Assert.Equal("3.", Phone.Box(screens[4], 3));
        }

        [Fact]
        public void TappingABoxClearsTheBoxesOfThePage()
        {
            string screen = Phone.LastScreen(Phone.Run("tap img_Volume", "tap textBox_4"));

            // Box also returns an empty string for a row that the page does not print, so rows
            // beyond the page's own count pass as well.
            Assert.All(Enumerable.Range(0, 13), row => Assert.Equal("", Phone.Box(screen, row)));
        }

        [Fact]
        public void ALaterVisitReadsTheStoredTable()
        {
            Phone.Run("tap img_Length");
            // The first visit writes length.xml. With m's value set to 500, typing 2 into row 0
            // shows 1,000, which shows that the page read the stored table.
            Phone.EditStoredFile("Converter\\length.xml", table => table.Element("m").Element("value").Value = "500");

            string screen = Phone.LastScreen(Phone.Run("tap img_Length", "type textBox_0 2", "tap btn_0"));

            Assert.Equal("1,000", Phone.Box(screen, 1));
        }

        [Fact]
        public void AStoredRateOfZeroBringsBackTheDefaultRates()
        {
            Phone.Run("tap img_Currency");
            Phone.EditStoredFile("Converter\\rate.xml", rates =>
            {
                rates.Element("CNY").Element("value").Value = "7.5";
                // A single zero rate makes the page fall back to the default table, so CNY shows
                // its default rather than the edited 7.5.
                rates.Element("JPY").Element("value").Value = "0";
            });

            string screen = Phone.LastScreen(Phone.Run("tap img_Currency"));

            Assert.Equal("6.47660004", Phone.Box(screen, 1));
            Assert.Equal("80.8865162", Phone.Box(screen, 8));
            Assert.Contains("appbar: edit\n", screen);
        }

        [Fact]
        public void TheBackKeyReturnsHome()
        {
            string output = Phone.Run("tap img_Pressure", "back");

            Assert.DoesNotContain("appbar:", output);
            Assert.StartsWith("=== /MainPage.xaml ===\nConverter\n<img_Weight>", Phone.LastScreen(output));
        }
    }
}
