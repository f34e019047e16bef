/*
 * Runs the app with no commands: it opens on the home page, prints a tile for each of the nine
 * categories and for About, then reports that it closed.
 */
using Xunit;

namespace Converter.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            Phone.EmptyStore();
        }

        [Fact]
        public void TheAppOpensOnTheHomePageWithItsTenTiles()
        {
            string output = Phone.Run();

            Assert.StartsWith("=== /MainPage.xaml ===", output);
            foreach (string tile in new[] { "Weight", "Length", "Temperature", "Pressure", "Volume", "Area", "Power", "Heat", "Currency", "About" })
                Assert.Contains("<img_" + tile + ">", output);
            Assert.EndsWith("app closed\n", output);
        }
    }
}
