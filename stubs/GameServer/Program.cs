// Stand-in for the game's server: keeps players in memory, by game id and name, and answers the
// three paths that src/ requests.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.Extensions.DependencyInjection;

namespace GameServer
{
    public static class Server
    {
        public static void Main(string[] args) => Create(args).Run();

        public static WebApplication Create(string[] args)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
            // Names as they are, not as \u escapes: NewAkkaunt cuts the answer with the name in it.
            builder.Services.ConfigureHttpJsonOptions(options => options.SerializerOptions.Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping);
            WebApplication app = builder.Build();
            ConcurrentDictionary<(string game, string name), JsonElement> players = new ConcurrentDictionary<(string, string), JsonElement>();

            app.MapGet("/api/games/{game}/players/", (string game) =>
                Results.Ok(players.Where(p => p.Key.game == game).Select(p => new { name = p.Key.name, resources = p.Value })));

            app.MapPost("/api/games/{game}/players/", async (string game, HttpRequest request) =>
            {
                IFormCollection form = await request.ReadFormAsync();
                string name = form["name"];
                JsonElement resources = JsonDocument.Parse(form["resources"].ToString()).RootElement.Clone();
                if (!players.TryAdd((game, name), resources))
                {
                    return Results.BadRequest();
                }
                return Results.Created("/api/games/" + game + "/players/" + Uri.EscapeDataString(name) + "/", new { name, resources });
            });

            // The name is read from the path as sent: routing leaves an escaped '/' undecoded.
            app.MapGet("/api/games/{game}/players/{name}/", (string game, HttpContext context) =>
            {
                string name = Uri.UnescapeDataString(context.Features.Get<IHttpRequestFeature>().RawTarget.Split('?')[0].Split('/')[5]);
                return players.TryGetValue((game, name), out JsonElement resources) ? Results.Ok(new { name, resources }) : Results.NotFound();
            });

            return app;
        }
    }
}
