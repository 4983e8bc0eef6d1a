using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene, fresh preferences and no connection; the scoreboard
/// stand-in runs in this process, reached through http_proxy as the game would reach its server.
/// </summary>
public abstract class GameTest
{
    protected static readonly Board Board;
    protected static readonly string Phone = SystemInfo.deviceUniqueIdentifier;

    static GameTest()
    {
        var app = Scoreboard.Build(new[] { "--urls", "http://127.0.0.1:0" });
        app.StartAsync().Wait();
        Environment.SetEnvironmentVariable("http_proxy", app.Urls.First());
        Board = app.Services.GetService(typeof(Board)) as Board;
    }

    protected GameTest()
    {
        PlayerPrefs.Path = Path.Combine(Path.GetTempPath(), "ballgame-test-prefs.json");
        PlayerPrefs.DeleteAll();
        EngineHost.Reset();
        Application.internetReachability = NetworkReachability.NotReachable;
    }

    /// <summary>A scene object with an AudioSource, as the game's objects have, and the component.</summary>
    protected static T Add<T>(string name = "object", string tag = "Untagged") where T : Component => (T)Add(typeof(T), name, tag);

    protected static Component Add(Type type, string name = "object", string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        go.AddComponent<AudioSource>();
        return go.AddComponent(type);
    }

    protected static globalvars Globals(int level = 1)
    {
        var g = Add<globalvars>("globalvars");
        g.current_level = level;
        return g;
    }

    protected static Texture2D Tex(string name, int width = 1, int height = 1) => new Texture2D(width, height) { name = name };

    /// <summary>Sets an inspector field by name.</summary>
    protected static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);

    protected static object Get(object target, string field) =>
        target.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

    protected static DrawnItem Drawn(string content) => EngineHost.Drawn.FirstOrDefault(d => d.Content == content);
}
