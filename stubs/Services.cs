// Stand-in for Unity's host services: Application, Time, PlayerPrefs, Input, Screen, SystemInfo,
// Cursor, Debug, AssetBundle and AsyncOperation. Paths lie under Host.baseFolder; PlayerPrefs keep
// their values in a file under persistentDataPath, so settings outlive a run.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum RuntimePlatform { LinuxPlayer, WindowsPlayer, OSXPlayer, IPhonePlayer, Android, WebGLPlayer }

    public static class Application
    {
        internal static bool mobile;
        public static string dataPath { get { return Path.Combine(Host.baseFolder, "Data"); } }
        public static string persistentDataPath { get { return Path.Combine(Host.baseFolder, "persistent"); } }
        public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }
        /// <summary>
        /// Only LinuxPlayer or Android, chosen by the internal mobile flag, unlike Unity, which
        /// reports the platform actually running.
        /// </summary>
        public static RuntimePlatform platform { get { return mobile ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer; } }
        public static bool isMobilePlatform { get { return mobile; } }
        public static bool isConsolePlatform { get { return false; } }
        public static bool isWebPlayer { get { return false; } }
        /// <summary>
        /// A fixed string in this stub; Unity returns the version set in the project's player
        /// settings.
        /// </summary>
        public static string version { get { return "1.0"; } }
        public static int targetFrameRate { get; set; }
        /// <summary>
        /// Only sets Host.quitRequested and returns, while a Unity player closes the application.
        /// </summary>
        public static void Quit() { Host.quitRequested = true; }
        /// <summary>
        /// Writes the link to standard output instead of opening it as Unity does.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
        public static AsyncOperation LoadLevelAdditiveAsync(string levelName) { return Host.LoadSceneAsync(levelName); }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
        public static void DrawLine(Vector3 start, Vector3 end) { }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class Screen
    {
        internal static Vector2 size = new Vector2(1920, 1080);
        public static int width { get { return (int)size.x; } }
        public static int height { get { return (int)size.y; } }
    }

    public static class SystemInfo
    {
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        public static string processorType { get { return Environment.ProcessorCount + " cores"; } }
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20); } }
        /// <summary>
        /// These graphics values are fixed in this stub, whereas Unity reports the actual device.
        /// </summary>
        public static string graphicsDeviceVendor { get { return "none"; } }
        public static string graphicsDeviceName { get { return "stand-in renderer"; } }
        public static string graphicsDeviceVersion { get { return "none"; } }
        public static int graphicsMemorySize { get { return 0; } }
        public static int graphicsShaderLevel { get { return 0; } }
    }

    public static class PlayerPrefs
    {
        private static Dictionary<string, object> _values;
        private static string File { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

        internal static void Reset() { _values = null; }

        private static Dictionary<string, object> Values()
        {
            if (_values != null) return _values;
            _values = new Dictionary<string, object>();
            if (System.IO.File.Exists(File))
                foreach (string[] p in System.IO.File.ReadAllLines(File).Select(l => l.Split('\t')).Where(p => p.Length == 3))
                    _values[Uri.UnescapeDataString(p[0])] = p[1] == "int" ? int.Parse(p[2]) : p[1] == "float"
                        ? float.Parse(p[2], CultureInfo.InvariantCulture) : (object)Uri.UnescapeDataString(p[2]);
            return _values;
        }

        private static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            System.IO.File.WriteAllLines(File, _values.Select(e => Uri.EscapeDataString(e.Key) + "\t" + (e.Value is int ? "int" : e.Value is float ? "float" : "string") + "\t"
                + (e.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : e.Value is string s ? Uri.EscapeDataString(s) : e.Value.ToString())));
        }

        /// <summary>
        /// Every set, DeleteKey and DeleteAll writes the file at once, while Unity keeps changes in
        /// memory until PlayerPrefs.Save is called or the application quits.
        /// </summary>
        private static void Set(string key, object value) { Values()[key] = value; Save(); }
        private static T Get<T>(string key, T defaultValue) { return Values().TryGetValue(key, out object v) && v is T t ? t : defaultValue; }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }
        public static int GetInt(string key) { return Get(key, 0); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static string GetString(string key) { return Get(key, ""); }
        public static bool HasKey(string key) { return Values().ContainsKey(key); }
        public static void DeleteKey(string key) { Values().Remove(key); Save(); }
        public static void DeleteAll() { Values().Clear(); Save(); }
    }

    public enum KeyCode { None, Tab, Return, Escape, Space, UpArrow, DownArrow, RightArrow, LeftArrow, A, D, S, W }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
    }

    /// <summary>Reports what the host set through Host.SetKey and the like; Down and Up hold for one frame.</summary>
    public static class Input
    {
        internal static Dictionary<object, int> keys = new Dictionary<object, int>(), buttons = new Dictionary<object, int>();
        internal static Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static Vector3 mousePositionValue;
        private const int Held = 1, Down = 2, Up = 4;

        internal static void Reset() { keys.Clear(); buttons.Clear(); axes.Clear(); mousePositionValue = Vector3.zero; }

        internal static void Set(Dictionary<object, int> states, object key, bool down)
        {
            states.TryGetValue(key, out int state);
            if (down && (state & Held) == 0) states[key] = Held | Down;
            if (!down && (state & Held) != 0) states[key] = Up;
        }

        internal static void EndFrame()
        {
            foreach (var states in new[] { keys, buttons })
                foreach (object key in states.Keys.ToArray()) states[key] &= Held;
        }

        private static bool Is(Dictionary<object, int> states, object key, int flag) { return states.TryGetValue(key, out int s) && (s & flag) != 0; }

        public static bool GetKey(KeyCode key) { return Is(keys, key, Held); }
        public static bool GetKeyDown(KeyCode key) { return Is(keys, key, Down); }
        public static bool GetKeyUp(KeyCode key) { return Is(keys, key, Up); }
        public static bool anyKeyDown { get { return keys.Values.Any(s => (s & Down) != 0) || buttons.Values.Any(s => (s & Down) != 0); } }
        public static bool GetMouseButton(int button) { return Is(buttons, button, Held); }
        public static bool GetMouseButtonDown(int button) { return Is(buttons, button, Down); }
        public static bool GetMouseButtonUp(int button) { return Is(buttons, button, Up); }
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
        public static Vector3 mousePosition { get { return mousePositionValue; } }
        public static int touchCount { get { return 0; } }
        public static Touch GetTouch(int index) { throw new ArgumentException("Index out of bounds."); }
    }

    public class AssetBundle : Object
    {
        private Dictionary<string, Object> _assets;

        /// <summary>Finds the bundle that the host added under the path's file name, or returns null.</summary>
        public static AssetBundle LoadFromFile(string path)
        {
            if (!Host.bundles.TryGetValue(Path.GetFileName(path), out var assets))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            return new AssetBundle { name = Path.GetFileName(path), _assets = assets };
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return _assets != null && _assets.TryGetValue(name, out Object asset) ? asset as T : null;
        }

        /// <summary>
        /// Only drops the asset map and ignores the flag; Unity with true also destroys the assets
        /// loaded from the bundle.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) { _assets = null; }
    }
}
