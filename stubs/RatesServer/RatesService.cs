// Stand-in for the online rate service that the app's Edit Rates page asks: an ASP.NET Core minimal
// app. GET /currency/?exchange=FROM|TO&count=1 answers the number of TO per FROM as plain text,
// computed from rates.json (units of each currency per USD); a code that the file does not hold
// gets 404.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace RatesServer
{
    public static class RatesService
    {
        // Start it with --urls http://127.0.0.1:PORT.
        public static WebApplication Create(string[] args)
        {
            var rates = JsonSerializer.Deserialize<Dictionary<string, double>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "rates.json")));
            WebApplication app = WebApplication.CreateBuilder(args).Build();
            app.MapGet("/currency/", (string exchange) =>
            {
                string[] codes = exchange.Split('|');
                if (codes.Length != 2 || !rates.TryGetValue(codes[0], out double from) || !rates.TryGetValue(codes[1], out double to))
                    return Results.NotFound();
                return Results.Text((to / from).ToString(CultureInfo.InvariantCulture));
            });
            return app;
        }
    }
}
