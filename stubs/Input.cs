// Stand-in for the Unity 4 engine (not the real thing): input, time, screen, application, logging,
// settings and resources. Input comes from the host; outside effects are printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        RightShift = 303, LeftShift = 304, RightControl, LeftControl, RightAlt, LeftAlt,
        Mouse0 = 323, Mouse1, Mouse2
    }

    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
        static Vector3 mouse, accel;
        static string typed = "";

        internal static void Reset() { axes.Clear(); held.Clear(); down.Clear(); up.Clear(); mouse = accel = Vector3.zero; typed = ""; }
        internal static void EndFrame() { down.Clear(); up.Clear(); typed = ""; }
        static string Key(string name) { return name.Replace(" ", "").ToLowerInvariant(); }

        /// <summary>Host: an axis value held until changed.</summary>
        public static void SetAxis(string name, float value) { axes[name] = value; }
        /// <summary>Host: a key (by name or KeyCode name) or button goes down for the next frame.</summary>
        public static void Press(string name)
        {
            string k = Key(name);
            if (held.Add(k)) down.Add(k);
            if (name.Length == 1) typed += name;
        }
        /// <summary>Host: a key or button goes up for the next frame.</summary>
        public static void Release(string name) { string k = Key(name); if (held.Remove(k)) up.Add(k); }
        /// <summary>Host: pointer position (bottom left origin) and device acceleration.</summary>
        public static void SetMouse(Vector3 position) { mouse = position; }
        public static void SetAcceleration(Vector3 value) { accel = value; }

        /// <summary>
        /// An axis the host never set reads 0 here. Unity instead throws an ArgumentException for
        /// an axis name that is missing from its input settings.
        /// </summary>
        public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }
        /// <summary>
        /// Returns the same host-set value as GetAxis. In Unity, GetAxisRaw skips the smoothing
        /// that GetAxis applies to keyboard and joystick input.
        /// </summary>
        public static float GetAxisRaw(string axisName) { return GetAxis(axisName); }
        public static bool GetButton(string buttonName) { return held.Contains(Key(buttonName)); }
        public static bool GetButtonDown(string buttonName) { return down.Contains(Key(buttonName)); }
        public static bool GetButtonUp(string buttonName) { return up.Contains(Key(buttonName)); }
        public static bool GetKey(string name) { return held.Contains(Key(name)); }
        public static bool GetKey(KeyCode key) { return held.Contains(Key(key.ToString())); }
        public static bool GetKeyDown(string name) { return down.Contains(Key(name)); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(Key(key.ToString())); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(Key(key.ToString())); }
        public static Vector3 mousePosition { get { return mouse; } }
        public static Vector3 acceleration { get { return accel; } }
        public static string inputString { get { return typed; } }
    }

    public static class Time
    {
        static float now, scale = 1;
        static int frames;
        internal static void Reset() { now = 0; frames = 0; scale = 1; captureFramerate = 0; }
        internal static void Advance() { now += deltaTime; frames++; }
        public static float time { get { return now; } }
        /// <summary>
        /// Every frame lasts the same fixed step, scaled by timeScale. Unity measures the real time
        /// between frames instead, so here frame times never vary with the clock.
        /// </summary>
        public static float deltaTime { get { return (captureFramerate > 0 ? 1f / captureFramerate : Engine.Step) * scale; } }
        internal static float fixedDeltaTime { get { return Engine.Step * scale; } }
        public static int frameCount { get { return frames; } }
        public static float timeScale { get { return scale; } set { scale = value; } }
        public static int captureFramerate { get; set; }
    }

    public static class Screen
    {
        internal static void Reset() { width = 1024; height = 768; lockCursor = false; }
        public static int width { get; set; }
        public static int height { get; set; }
        public static bool lockCursor { get; set; }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, OSXDashboardPlayer = 4, WindowsWebPlayer = 5, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

    public static class Application
    {
        /// <summary>Host: the platform reported; set from UNITY_PLATFORM (a RuntimePlatform name), standalone by default.</summary>
        public static RuntimePlatform platform { get; set; }
        public static string absoluteURL { get; set; }

        internal static void Reset()
        {
            string p = Environment.GetEnvironmentVariable("UNITY_PLATFORM");
            platform = string.IsNullOrEmpty(p) ? RuntimePlatform.LinuxPlayer : (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), p, true);
            absoluteURL = Environment.GetEnvironmentVariable("UNITY_ABSOLUTE_URL") ?? "";
        }

        /// <summary>
        /// Only prints the request and opens no browser, unlike Unity. The script calls, LoadLevel
        /// and Quit below do the same: they run no script, load no scene and do not end the
        /// program.
        /// </summary>
        public static void OpenURL(string url) { Engine.Print("Application.OpenURL(\"" + url + "\")"); }
        public static void ExternalEval(string script) { Engine.Print("Application.ExternalEval(\"" + script + "\")"); }
        public static void ExternalCall(string functionName, params object[] args)
        {
            Engine.Print("Application.ExternalCall(\"" + functionName + "\"" + string.Concat(Array.ConvertAll(args, a => ", \"" + a + "\"")) + ")");
        }
        public static void LoadLevel(string name) { Engine.Print("Application.LoadLevel(\"" + name + "\")"); }
        public static void Quit() { Engine.Print("Application.Quit()"); }
        public static void CaptureScreenshot(string filename)
        {
            string dir = Path.GetDirectoryName(filename);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            // Writes a fixed blank image instead of the rendered screen that Unity would capture.
            File.WriteAllBytes(filename, Texture2D.BlankPng);
            Engine.Print("Application.CaptureScreenshot(\"" + filename + "\")");
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Print("Log: " + Format(message)); }
        public static void LogError(object message) { Engine.Print("Error: " + Format(message)); }
        /// <summary>
        /// Draws nothing. Unity draws this line in the editor's Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        static string Format(object o) { return o == null ? "Null" : Convert.ToString(o, CultureInfo.InvariantCulture); }
    }

    public static class PlayerPrefs
    {
        // Kept in one file, PLAYER_PREFS or player-prefs.txt in the working folder: key, tab, value a line.
        static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYER_PREFS") ?? "player-prefs.txt"; } }
        static Dictionary<string, string> Read()
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            if (File.Exists(FilePath))
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    int tab = line.IndexOf('\t');
                    if (tab > 0) d[Uri.UnescapeDataString(line.Substring(0, tab))] = Uri.UnescapeDataString(line.Substring(tab + 1));
                }
            return d;
        }
        public static string GetString(string key) { string v; return Read().TryGetValue(key, out v) ? v : ""; }
        /// <summary>
        /// Rewrites the whole file on every call, so each value reaches disk at once. Unity keeps
        /// changes in memory until PlayerPrefs.Save is called or the player quits.
        /// </summary>
        public static void SetString(string key, string value)
        {
            Dictionary<string, string> d = Read();
            d[key] = value;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> p in d) lines.Add(Uri.EscapeDataString(p.Key) + "\t" + Uri.EscapeDataString(p.Value));
            File.WriteAllLines(FilePath, lines);
        }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
        public override string ToString() { return text; }
    }

    public static class Resources
    {
        // The text files that ship beside the scripts, copied to Resources/ next to the program.
        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            // Only text assets load, from Resources/path.txt. A request for any other type gives
            // null, whereas Unity loads an asset of the requested type.
            if (systemTypeInstance != typeof(TextAsset) || !File.Exists(file)) return null;
            return new TextAsset { name = path, text = File.ReadAllText(file) };
        }
    }

    public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

    public static class QualitySettings
    {
        static QualityLevel level = QualityLevel.Good;
        public static QualityLevel currentLevel { get { return level; } set { level = value; Engine.Print("QualitySettings.currentLevel = " + value); } }
    }

    public static class RenderSettings
    {
        internal static void Reset() { fogColor = Color.white; fogStartDistance = 0; fogEndDistance = 300; }
        public static Color fogColor { get; set; }
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; }
    }

    public static class Gizmos
    {
        public static void DrawIcon(Vector3 center, string name) { }
    }
}
