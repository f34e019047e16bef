/*
 * Covers the Edit Rates page reached from the Currency app bar: rejecting bad text, saving a rate,
 * page history on back, fetching rates from the local rate service through a proxy, and cancelling
 * the Internet prompt.
 */
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Converter.Tests
{
    public class EditRatesTests
    {
        public EditRatesTests()
        {
            Phone.EmptyStore();
        }

        private static string StoredRate(string code)
        {
            return Phone.StoredFile("Converter\\rate.xml").Element(code).Element("value").Value;
        }

        [Fact]
        public void ASavedRateIsStoredAndUsedByTheCurrencyPage()
        {
            // Row 1 holds CNY here. After 7.5 is saved, typing 15 into row 1 on the Currency page
            // gives 2 in row 0, and HKD, which was left untouched, is still stored.
            string output = Phone.Run("tap img_Currency", "appbar edit", "type textBox_2 x", "ok", "type textBox_1 7.5", "appbar save", "ok", "type textBox_1 15", "tap btn_1");

            Assert.Contains("> type textBox_2 x\n[message: Oops!] Please input valid number! (ok)\n", output);
            Assert.Contains("> appbar save\n[message: Promot] The rates has updated! (ok)\n> ok\n=== /Logic.xaml?para=Currency ===", output);
            Assert.Equal("7.5", StoredRate("CNY"));
            Assert.Equal("7.7868278", StoredRate("HKD"));
            Assert.Equal("2", Phone.Box(Phone.LastScreen(output), 0));
        }

        [Fact]
        public void BackShowsTheEarlierPageWithItsRowsOnce()
        {
            string[] screens = Phone.Run("tap img_Currency", "appbar edit", "appbar save", "ok", "back", "appbar back").Split("> ");

            Assert.StartsWith("back\n=== /EditRates.xaml ===", screens[5]);
            // Each visit prints 14 boxes, so returning to a page does not add its rows a second
            // time.
            Assert.Equal(14, Regex.Matches(screens[5], @"\[textBox_").Count);
            Assert.StartsWith("appbar back\n=== /Logic.xaml?para=Currency ===", screens[6]);
            Assert.Equal(14, Regex.Matches(screens[6], @"\[textBox_").Count);
        }

        [Fact]
        public void AnUpdateStoresTheRatesOfTheRateService()
        {
            // Port 0 lets the system pick a free port, which is then read back from the server's
            // address feature.
            WebApplication service = RatesServer.RatesService.Create(new[] { "--urls", "http://127.0.0.1:0" });
            service.StartAsync().Wait();
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            try
            {
                string address = service.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
                // The app's web requests go through this proxy to the local service; the finally
                // block restores the earlier proxy.
                WebRequest.DefaultWebProxy = new WebProxy(address);

                // Answered before the rates arrive: the stored ones stay.
                Phone.Run("tap img_Currency");
                Phone.EditStoredFile("Converter\\rate.xml", rates => rates.Element("CNY").Element("value").Value = "7.5");
                // The first ok accepts the Internet prompt and the second dismisses the next
                // message, with no wait between them.
                Assert.Equal("7.5", Phone.Box(Phone.LastScreen(Phone.Run("tap img_Currency", "appbar edit", "appbar update", "ok", "ok")), 1));

                // The wait lets the answers arrive, so the stored rates and box 13 then hold
                // values that the service computed from its rates.json.
                string output = Phone.Run("tap img_Currency", "appbar edit", "appbar update", "ok", "wait", "ok");

                Assert.Equal("7.12", StoredRate("CNY"));
                Assert.Equal("150.2", StoredRate("JPY"));
                Assert.Equal("83.3", Phone.Box(Phone.LastScreen(output), 13));
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
                service.StopAsync().Wait();
            }
        }

        [Fact]
        public void CancellingTheUpdateLeavesTheStoredRates()
        {
            string output = Phone.Run("tap img_Currency", "appbar edit", "appbar update", "cancel");

            Assert.Contains("[message: Prompt] Do you want to access the Internet? (ok / cancel)\n> cancel\n=== /EditRates.xaml ===", output);
            // 6.47660004 is the default CNY rate, the same value expected after a stored rate of
            // zero.
            Assert.Equal("6.47660004", StoredRate("CNY"));
        }
    }
}
