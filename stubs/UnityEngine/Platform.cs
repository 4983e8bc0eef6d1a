// Stand-in for the Unity engine's platform classes (Application, Screen, Time, Input, PlayerPrefs,
// SystemInfo, Debug, Resources, TouchScreenKeyboard): plain C#. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static string loadedLevelName = "";
        public static int loadedLevel = -1;
        /// <summary>Set by the host; the engine reports the device's connection.</summary>
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        /// <summary>Destroys the scene's objects but those kept by DontDestroyOnLoad; the new scene is empty.</summary>
        public static void LoadLevel(string name) => EngineHost.LoadLevel(name, -1);
        public static void LoadLevel(int index) => EngineHost.LoadLevel(null, index);

        /// <summary>Opens no browser: the URL is kept in EngineHost.OpenedUrls.</summary>
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
            EngineHost.OpenedUrls.Add(url);
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        /// <summary>
        /// Starts at 1136 by 640 rather than the real display size that Unity reports; the tests'
        /// screen centre of 568 by 320 rests on these values.
        /// </summary>
        public static int width { get; internal set; } = 1136;
        public static int height { get; internal set; } = 640;
        public static bool fullScreen { get; internal set; }
        public static int sleepTimeout;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float timeScale = 1;
    }

    public enum TouchPhase { Began, Moved }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>What the host set for the current frame (see EngineHost).</summary>
    public static class Input
    {
        internal static string down, up;
        public static Touch[] touches { get; internal set; } = new Touch[0];
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        public static Vector3 acceleration { get; internal set; }
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetButtonDown(string name) => down == name;
        public static bool GetButtonUp(string name) => up == name;
    }

    /// <summary>Preferences kept in a JSON file (Path), written on every change, so they survive a restart.</summary>
    public static class PlayerPrefs
    {
        static string path = System.IO.Path.Combine(AppContext.BaseDirectory, "playerprefs.json");
        static Dictionary<string, object> values;

        public static string Path
        {
            get => path;
            set { path = value; values = null; }
        }

        static Dictionary<string, object> Values => values ??= Load();

        static Dictionary<string, object> Load()
        {
            var result = new Dictionary<string, object>();
            if (!File.Exists(path)) return result;
            foreach (var p in JsonDocument.Parse(File.ReadAllText(path)).RootElement.EnumerateObject())
                result[p.Name] = p.Value.ValueKind == JsonValueKind.Number ? p.Value.GetInt32() : p.Value.GetString();
            return result;
        }

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void SetInt(string key, int value) { Values[key] = value; Save(); }
        public static void SetString(string key, string value) { Values[key] = value; Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
        public static void Save() => File.WriteAllText(path, JsonSerializer.Serialize(Values));
    }

    public static class SystemInfo
    {
        /// <summary>A stable id of this machine.</summary>
        public static string deviceUniqueIdentifier =>
            File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
    }

    public static class Debug
    {
        public static void Log(object message) => Write(message?.ToString());
        /// <summary>
        /// An error differs from a plain line only by the ERROR prefix, both in EngineHost.Log and
        /// on the console, whereas Unity records it as a separate log type.
        /// </summary>
        public static void LogError(object message) => Write("ERROR " + message);

        static void Write(string line)
        {
            EngineHost.Log.Add(line);
            Console.WriteLine(line);
        }
    }

    /// <summary>Finds art by name in the Resources folder beside the program: a PNG becomes a Texture2D.</summary>
    public static class Resources
    {
        public static Object Load(string name)
        {
            var file = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", name + ".png");
            if (!File.Exists(file)) return null;
            var png = File.ReadAllBytes(file);
            // Only the size is read, as the big-endian numbers at bytes 16 and 20 where the PNG
            // standard puts the IHDR width and height; no pixels are decoded, while Unity gives
            // back the imported texture with its image.
            int Size(int at) => png[at] << 24 | png[at + 1] << 16 | png[at + 2] << 8 | png[at + 3];
            return new Texture2D(Size(16), Size(20)) { name = name };
        }
    }

    public enum TouchScreenKeyboardType { EmailAddress }

    /// <summary>No keyboard shows; each opening is logged.</summary>
    public class TouchScreenKeyboard
    {
        public static bool hideInput;

        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType type, bool autocorrection, bool multiline, bool secure, bool alert, string textPlaceholder)
        {
            Debug.Log("TouchScreenKeyboard.Open " + type);
            return new TouchScreenKeyboard();
        }
    }
}
