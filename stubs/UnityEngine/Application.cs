// Stand-in for the Unity engine (UnityEngine): Application, Time, Debug, PlayerPrefs, Screen, Input, GUI.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor = 0, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }
    public enum LogType { Error = 0, Warning = 2, Log = 3, Exception = 4 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        internal static LogCallback s_LogCallback;

        // The game runs as its build runs on a device, not in the editor's play mode, so it calls the device's
        // native parts (pickers, dialogs); the platform is the Windows editor's, whose streaming assets are files.
        public static RuntimePlatform platform { get { return RuntimePlatform.WindowsEditor; } }
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static string dataPath { get { return StandInHost.DataPath; } }
        public static string persistentDataPath { get { return StandInHost.PersistentDataPath; } }
        public static string streamingAssetsPath { get { return StandInHost.StreamingAssetsPath; } }

        // The scene is loaded at the start of the next frame.
        public static void LoadLevel(string name) { LoadLevelAsync(name); }
        public static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation op = new AsyncOperation();
            if (!Engine.Scenes.ContainsKey(name))
            {
                Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
                op.m_Done = true;
                return op;
            }
            if (Engine.PendingOp != null) Engine.PendingOp.m_Done = true;
            Engine.PendingScene = name;
            Engine.PendingOp = op;
            return op;
        }

        public static void RegisterLogCallback(LogCallback handler) { s_LogCallback = handler; }
        public static void Quit()
        {
            Console.WriteLine("[Quit]");
            Engine.SendToAll("OnApplicationQuit");
            Engine.QuitRequested = true;
        }
    }

    public static class Time
    {
        static readonly Stopwatch s_Real = Stopwatch.StartNew();
        static float s_TimeScale = 1f;
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static int frameCount { get; private set; }
        public static float realtimeSinceStartup { get { return (float)s_Real.Elapsed.TotalSeconds; } }
        public static float timeScale { get { return s_TimeScale; } set { s_TimeScale = value; } }

        internal static void Advance()
        {
            frameCount++;
            // deltaTime is a fixed frame length (Engine.FrameTime) times timeScale. Unity measures
            // the real length of the last frame instead, so here every frame advances time by the
            // same amount.
            deltaTime = Engine.FrameTime * s_TimeScale;
            time += deltaTime;
        }
    }

    public static class Debug
    {
        [ThreadStatic] static bool s_InCallback;

        public static void Log(object message) { Write(LogType.Log, message); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogException(Exception exception)
        {
            Console.WriteLine("[Exception] " + exception);
            Notify(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "", LogType.Exception);
        }

        static void Write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            Console.WriteLine("[" + type + "] " + text);
            Notify(text, "", type);
        }

        static void Notify(string condition, string stackTrace, LogType type)
        {
            Application.LogCallback cb = Application.s_LogCallback;
            if (cb == null || s_InCallback) return;
            s_InCallback = true;
            try { cb(condition, stackTrace, type); }
            finally { s_InCallback = false; }
        }
    }

    // Kept as lines "key<TAB>kind<TAB>value" in PlayerPrefs.txt in the persistent data path.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> s_Values;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        static Dictionary<string, object> Values
        {
            get
            {
                if (s_Values != null) return s_Values;
                s_Values = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                    foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
                    {
                        string[] p = line.Split('\t');
                        if (p.Length != 3) continue;
                        string key = Unescape(p[0]), v = Unescape(p[2]);
                        s_Values[key] = p[1] == "i" ? (object)int.Parse(v, CultureInfo.InvariantCulture) : v;
                    }
                return s_Values;
            }
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Every SetInt, SetString and successful DeleteKey rewrites the whole file at once. Unity
        /// writes PlayerPrefs to disk only on Save or when the application quits.
        /// </summary>
        static void Set(string key, object value) { Values[key] = value; Save(); }
        static T Get<T>(string key, T defaultValue)
        {
            object v;
            return Values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
        }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static int GetInt(string key) { return Get(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public static string GetString(string key) { return Get(key, ""); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }

        public static void Save()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in Values)
            {
                string kind = kv.Value is int ? "i" : "s";
                string v = Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                sb.Append(Escape(kv.Key)).Append('\t').Append(kind).Append('\t').Append(Escape(v)).Append('\n');
            }
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, sb.ToString(), new UTF8Encoding(false));
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size is fixed at 960 by 640, unlike Unity, which reports the size of the
        /// actual screen or window.
        /// </summary>
        public static int width { get { return 960; } }
        public static int height { get { return 640; } }
    }

    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    // A touch screen and no mouse. The typed commands act on widgets directly; a tap on an object of the world
    // (StandInHost) is one finger's touch, a phase a frame: began, held still, ended.
    public static class Input
    {
        static readonly Queue<Touch> s_Coming = new Queue<Touch>();
        static Touch[] s_Touches = new Touch[0];

        internal static void Tap(Vector2 position, int heldFrames)
        {
            s_Coming.Enqueue(new Touch { position = position, phase = TouchPhase.Began });
            for (int i = 0; i < heldFrames; i++) s_Coming.Enqueue(new Touch { position = position, phase = TouchPhase.Stationary });
            s_Coming.Enqueue(new Touch { position = position, phase = TouchPhase.Ended });
        }

        internal static void NextFrame() { s_Touches = s_Coming.Count > 0 ? new[] { s_Coming.Dequeue() } : new Touch[0]; }

        /// <summary>
        /// The mouse reads as absent, with no position and no buttons. Unity by default also
        /// reports the first touch as the mouse.
        /// </summary>
        public static Vector3 mousePosition { get { return Vector3.zero; } }
        public static int touchCount { get { return s_Touches.Length; } }
        public static Touch[] touches { get { return (Touch[])s_Touches.Clone(); } }
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }
    }

    public static class GUI
    {
        /// <summary>
        /// Button never reports a click and Label draws nothing. In Unity, Button returns true on
        /// the frame it is clicked.
        /// </summary>
        public static bool Button(Rect position, string text) { return false; }
        public static void Label(Rect position, string text) { }
    }
}
