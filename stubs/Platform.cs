// Stand-in for Unity's platform services (not rebuilt here): log, clock, input set by the host,
// Application, PlayerPrefs kept in a file under persistentDataPath, and the device's vibrator.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => Engine.Print(message?.ToString() ?? "Null");
    }

    public static class Time
    {
        /// <summary>
        /// Time is the frame count times a fixed step, not the real clock as in Unity.
        /// </summary>
        public static float time => Engine.frame * Engine.FrameTime;
        public static float deltaTime => Engine.FrameTime;
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public static class Input
    {
        static bool held, down, up;
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; private set; }
        /// <summary>
        /// Only button 0 ever reports a press; Unity also reports the other mouse buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
        public static bool GetMouseButton(int button) => button == 0 && held;
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

        /// <summary>The host's pointer for the next frame (screen pixels) and whether the button is held.</summary>
        public static void SetMouse(Vector3 screenPosition, bool buttonHeld)
        {
            mousePosition = screenPosition;
            down |= buttonHeld && !held;
            up |= !buttonHeld && held;
            held = buttonHeld;
        }

        /// <summary>The host's key press for the next frame.</summary>
        public static void PressKey(KeyCode key) => keysDown.Add(key);

        internal static void EndFrame() { down = up = false; keysDown.Clear(); }
        internal static void Clear() { EndFrame(); held = false; mousePosition = Vector3.zero; }
    }

    public enum SystemLanguage { English, German, Russian }

    public static class Application
    {
        /// <summary>Set by the host; PlayerPrefs keep their file here.</summary>
        public static string persistentDataPath { get; set; } = Path.GetTempPath();

        /// <summary>From LANG ("ru..." Russian, "de..." German, else English); a test may set it.</summary>
        public static SystemLanguage systemLanguage { get; internal set; } = Language(Environment.GetEnvironmentVariable("LANG") ?? "");

        static SystemLanguage Language(string lang) =>
            lang.StartsWith("ru") ? SystemLanguage.Russian : lang.StartsWith("de") ? SystemLanguage.German : SystemLanguage.English;

        [Obsolete("Use SceneManager.LoadScene")]
        public static void LoadLevel(int index) => Engine.RequestLoad(index);

        /// <summary>
        /// Nothing is opened; the URL is only printed.
        /// </summary>
        public static void OpenURL(string url) => Engine.Print($"[url] {url}");

        public static void Quit()
        {
            Engine.Print("[quit]");
            Engine.QuitRequested = true;
        }
    }

    public static class Handheld
    {
        public static void Vibrate() => Engine.Print("[vibrate]");
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string FilePath => Path.Combine(Application.persistentDataPath, "playerprefs.txt");

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (File.Exists(FilePath))
                    foreach (var line in File.ReadAllLines(FilePath).Where(l => l.Contains('=')))
                        values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : defaultValue;

        public static void SetInt(string key, int value)
        {
            Values[key] = value.ToString();
            // The file is rewritten on every SetInt, whereas Unity writes PlayerPrefs to disk only
            // on Save or quit.
            Save();
        }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllLines(FilePath, Values.Select(kv => $"{kv.Key}={kv.Value}"));
        }

        internal static void Unload() => values = null;
    }
}
