// Stand-in for the game's scoreboard server (its scoreboard/*.php pages), which can't be had here.
// The game reaches it through http_proxy, so it takes absolute request targets as a proxy would and
// answers by path whatever host the URL names. Run: dotnet run --project stubs/Scoreboard --urls http://127.0.0.1:5080
using System.Text.RegularExpressions;

Scoreboard.Build(args).Run();

public static class Scoreboard
{
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.Services.AddSingleton<Board>();
        var app = builder.Build();
        var board = app.Services.GetRequiredService<Board>();
        app.MapPost("/scoreboard/firstrun.php", async (HttpRequest r) => board.UserId((await r.ReadFormAsync())["phone_id"]).ToString());
        app.MapPost("/scoreboard/score.php", async (HttpRequest r) =>
        {
            var f = await r.ReadFormAsync();
            board.Record(f["phone_id"], int.Parse(f["level"]), int.Parse(f["score"]), f["camp"]);
            return "saved";
        });
        app.MapPost("/scoreboard/register.php", async (HttpRequest r) =>
        {
            var f = await r.ReadFormAsync();
            return board.Register(f["email"], f["phone_id"], f["camp"]) ? "success" : "Please enter a valid email address";
        });
        app.MapPost("/scoreboard/checkverify.php", async (HttpRequest r) =>
            board.IsRegistered((await r.ReadFormAsync())["id"]) ? "success" : "Your email has not been verified yet");
        app.MapFallback((HttpRequest r) => r.Method == "GET"
            ? Results.Text($"Page {r.Host}{r.Path} from the scoreboard stand-in.\n")
            : Results.NotFound());
        return app;
    }
}

/// <summary>User ids, best scores and registrations, kept while the server runs.</summary>
public sealed class Board
{
    readonly Dictionary<string, int> ids = new();
    readonly Dictionary<(string phone, int level), (int score, string camp)> scores = new();
    readonly Dictionary<string, string> emails = new();

    public int UserId(string phone)
    {
        lock (ids)
        {
            if (!ids.TryGetValue(phone, out var id)) ids[phone] = id = ids.Count + 1;
            return id;
        }
    }

    public void Record(string phone, int level, int score, string camp)
    {
        lock (scores)
            if (!scores.TryGetValue((phone, level), out var best) || score > best.score) scores[(phone, level)] = (score, camp);
    }

    public int? Score(string phone, int level)
    {
        lock (scores) return scores.TryGetValue((phone, level), out var s) ? s.score : null;
    }

    public bool Register(string email, string phone, string camp)
    {
        if (!Regex.IsMatch(email ?? "", @"^[^@\s]+@[^@\s]+\.[^@\s]+$")) return false;
        lock (emails) emails[phone] = email;
        return true;
    }

    public bool IsRegistered(string phone)
    {
        lock (emails) return emails.ContainsKey(phone);
    }
}
