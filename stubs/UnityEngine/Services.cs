// Plain stand-in of the Unity engine: saved settings, assets, time, input and small helpers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Saved in a plain text file, one key=value a line.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        static string file;

        // Host-only: Unity opens its own store by itself; here the host names the file.
        internal static void Open(string path)
        {
            file = path;
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (var line in File.ReadAllLines(path).Where(l => l.Contains('=')))
            {
                var parts = line.Split('=', 2);
                values[parts[0].Trim()] = int.Parse(parts[1].Trim(), CultureInfo.InvariantCulture);
            }
        }

        public static int GetInt(string key) { return values.TryGetValue(key, out var value) ? value : 0; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void Save() { File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value)); }
    }

    /// <summary>Loads an asset from src/Resources/: NAME.asset holds "field: value" lines for the asset's class.</summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".asset");
            if (!File.Exists(file)) return null;
            var asset = (T)Activator.CreateInstance(typeof(T));
            asset.name = path;
            foreach (var line in File.ReadAllLines(file).Where(l => l.Contains(": ")))
            {
                var parts = line.Split(": ", 2);
                var field = typeof(T).GetField(parts[0].Trim(), BindingFlags.Public | BindingFlags.Instance);
                field?.SetValue(asset, Convert.ChangeType(parts[1].Trim(), field.FieldType, CultureInfo.InvariantCulture));
            }
            return asset;
        }
    }

    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine("Debug.Log: " + message); }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public enum KeyCode { Space = 32 }

    /// <summary>Keys go down and up for one frame; the example has no mouse, so its buttons never read as pressed.</summary>
    public static class Input
    {
        public static bool GetKey(KeyCode key) { return Engine.held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return Engine.down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return Engine.up.Contains(key); }
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int minInclusive, int maxExclusive) { return random.Next(minInclusive, maxExclusive); }
    }

    public static class Mathf
    {
        public static float Round(float f) { return MathF.Round(f); }
        public static int FloorToInt(float f) { return (int)MathF.Floor(f); }
    }
}
