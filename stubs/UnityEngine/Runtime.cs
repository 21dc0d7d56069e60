// Stand-in for the Unity engine (UnityEngine): time, input, saved preferences, the log, JSON,
// the application and the screen, as the game's scripts use them. The host (Engine.cs) drives them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now;
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode { None = 0, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, E = 101 }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysNext = new HashSet<KeyCode>();
        internal static readonly HashSet<int> buttonsDown = new HashSet<int>(), buttonsNext = new HashSet<int>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>
        /// An unknown name maps to KeyCode.None, so GetKeyDown(string) answers false here, where
        /// Unity throws for a key name it does not know.
        /// </summary>
        internal static KeyCode Key(string name) => Enum.TryParse(name, true, out KeyCode key) ? key : KeyCode.None;
        public static bool GetKeyDown(string name) => keysDown.Contains(Key(name));
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;
        public static bool GetMouseButtonDown(int button) => buttonsDown.Contains(button);
    }

    // Kept in PlayerPrefs.json in the data folder: read at first use, written by Save.
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        static Dictionary<string, int> Values()
        {
            if (values == null)
                values = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, int>>(File.ReadAllText(FilePath)) : new Dictionary<string, int>();
            return values;
        }

        public static int GetInt(string key, int defaultValue = 0) => Values().TryGetValue(key, out var value) ? value : defaultValue;
        public static void SetInt(string key, int value) => Values()[key] = value;
        public static void Save() => File.WriteAllText(FilePath, JsonSerializer.Serialize(Values()));
        internal static void Forget() => values = null;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print("" + message);
        public static void LogError(object message) => Engine.Print("Error: " + message);
    }

    // Public fields holding numbers, strings, bools and arrays of them.
    public static class JsonUtility
    {
        static IEnumerable<FieldInfo> Fields(object obj) => obj.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
            .Where(f => Plain(f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType));
        static bool Plain(Type t) => t.IsPrimitive || t == typeof(string);

        public static string ToJson(object obj) => JsonSerializer.Serialize(Fields(obj).ToDictionary(f => f.Name, f => f.GetValue(obj)));

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            using var document = JsonDocument.Parse(json);
            foreach (var field in Fields(objectToOverwrite))
                if (document.RootElement.TryGetProperty(field.Name, out var value))
                    field.SetValue(objectToOverwrite, value.Deserialize(field.FieldType));
        }
    }

    public enum RuntimePlatform { OSXPlayer = 1, WindowsPlayer = 2, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

    public static class Application
    {
        /// <summary>
        /// Settable here and defaulting to the working folder; in Unity it is read-only and points
        /// at a per-user folder.
        /// </summary>
        public static string persistentDataPath { get; set; } = ".";
        /// <summary>
        /// Fixed to LinuxPlayer whatever machine runs the code, where Unity reports the platform
        /// actually running.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static bool runInBackground { get; set; } = true;
    }

    public static class Screen
    {
        public static int width { get; private set; }
        public static int height { get; private set; }
        public static bool fullScreen { get; private set; }
        public static int refreshRate { get; private set; }

        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
            refreshRate = preferredRefreshRate;
            Debug.Log($"Screen set to {width}x{height}{(fullscreen ? " full screen" : "")} at {preferredRefreshRate} Hz");
        }

        internal static void Reset()
        {
            width = height = refreshRate = 0;
            fullScreen = false;
        }
    }
}
