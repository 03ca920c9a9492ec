// Stand-in for the Unity engine (UnityEngine): the host. Engine keeps the scene, runs the life cycle, messages,
// coroutines, Invoke and the frame; StandInHost is the side the Player (and the NGUI and native stand-ins) drive:
// scene table, frame loop and the typed commands that replace the screen and the touch input (a tap on an object
// of the world is a touch on the screen where a camera shows it).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

namespace UnityEngine
{
    public class StandInDialog
    {
        public string Title;
        public string Message;
        public string[] Buttons;
        public Action<int> Answer;
    }

    public static class StandInHost
    {
        public static string ResourcesRoot = Path.Combine(Directory.GetCurrentDirectory(), "Resources");
        // What Application.dataPath, persistentDataPath and streamingAssetsPath answer.
        public static string DataPath = Directory.GetCurrentDirectory();
        public static string PersistentDataPath = Path.Combine(Directory.GetCurrentDirectory(), "PersistentData");
        public static string StreamingAssetsPath = Path.Combine(Directory.GetCurrentDirectory(), "StreamingAssets");

        public static Func<GameObject, string> DescribeWidget;
        public static Func<GameObject, string, string, bool> ActOnWidget;
        public static readonly List<StandInDialog> Dialogs = new List<StandInDialog>();

        static readonly Stopwatch s_Clock = Stopwatch.StartNew();
        static long s_NextTick;

        public static void RegisterScene(string name, Action build)
        {
            Engine.Scenes[name] = build;
        }

        public static void Frame() { Engine.Frame(); }

        // Runs frames for that much game time, each taking at least its 1/30 s of real time, as on a device.
        public static void Wait(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Round(seconds / Engine.FrameTime));
            for (int i = 0; i < frames && !Engine.QuitRequested; i++) PacedFrame();
        }

        static void PacedFrame()
        {
            long now = s_Clock.ElapsedMilliseconds;
            if (s_NextTick > now) Thread.Sleep((int)(s_NextTick - now));
            s_NextTick = Math.Max(s_NextTick, now) + (long)(Engine.FrameTime * 1000);
            Engine.Frame();
        }

        public static void Run(TextReader input, TextWriter output)
        {
            Queue<string> lines = new Queue<string>();
            bool eof = false;
            Thread reader = new Thread(() =>
            {
                string l;
                while ((l = input.ReadLine()) != null) lock (lines) lines.Enqueue(l);
                lock (lines) eof = true;
            });
            reader.IsBackground = true;
            reader.Start();
            while (!Engine.QuitRequested)
            {
                string line = null;
                lock (lines)
                {
                    if (lines.Count > 0) line = lines.Dequeue();
                    else if (eof) break;
                }
                if (line != null)
                {
                    if (line.Trim() == "quit") break;
                    output.Write(Command(line));
                    output.Flush();
                }
                PacedFrame();
            }
        }

        public static string Command(string line)
        {
            string[] parts = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return "";
            string cmd = parts[0], path = parts.Length > 1 ? parts[1] : "", text = parts.Length > 2 ? parts[2] : "";
            if (cmd == "click" || cmd == "press") path = line.Trim().Substring(cmd.Length).Trim(); // a name may hold spaces
            StringBuilder sb = new StringBuilder();
            try
            {
                switch (cmd)
                {
                    case "screen":
                        foreach (GameObject go in Engine.SceneObjects())
                        {
                            if (!go.activeInHierarchy || !Shown(go) || DescribeWidget == null) continue;
                            string d = DescribeWidget(go);
                            if (d != null) sb.Append(PathOf(go)).Append("  ").Append(d).Append('\n');
                        }
                        foreach (StandInDialog d in Dialogs)
                            sb.Append("[dialog] ").Append(d.Title).Append(": ").Append(d.Message).Append("  buttons: ")
                              .Append(string.Join(" | ", d.Buttons ?? new string[0])).Append('\n');
                        break;
                    case "click":
                    case "press":
                    case "type":
                        GameObject target = Find(path);
                        if (target == null) return "no object " + path + "\n";
                        if (!target.activeInHierarchy) return "object " + path + " is not active\n";
                        if (!Shown(target)) return "object " + path + " is not on screen\n";
                        Camera world = cmd == "type" ? null : WorldCamera(target);
                        if (world != null)
                        {
                            if (!TapInWorld(world, target, cmd == "press")) return "object " + path + " is not on screen\n";
                            break;
                        }
                        if (ActOnWidget != null && ActOnWidget(target, cmd, cmd == "type" ? text : null)) break;
                        if (cmd == "type") return "nothing to type into at " + path + "\n";
                        target.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
                        target.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
                        if (cmd == "click") target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                        break;
                    case "drag":
                        GameObject from = Find(path);
                        if (from == null) return "no object " + path + "\n";
                        if (!from.activeInHierarchy) return "object " + path + " is not active\n";
                        if (Find(text) == null) return "no object " + text + "\n";
                        if (ActOnWidget == null || !ActOnWidget(from, cmd, text)) return "nothing to drag at " + path + "\n";
                        break;
                    case "dialog":
                        if (Dialogs.Count == 0) return "no dialog open\n";
                        StandInDialog dialog = Dialogs[Dialogs.Count - 1];
                        string button = line.Trim().Substring(cmd.Length).Trim();
                        int index = Array.FindIndex(dialog.Buttons ?? new string[0], b => string.Equals(b, button, StringComparison.OrdinalIgnoreCase));
                        if (index < 0 && !int.TryParse(button, out index)) return "no button " + button + "\n";
                        Dialogs.Remove(dialog);
                        if (dialog.Answer != null) dialog.Answer(index);
                        break;
                    case "wait":
                        Wait(float.Parse(path, CultureInfo.InvariantCulture));
                        break;
                    default:
                        return "unknown command: " + cmd + "\n";
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            return sb.ToString();
        }

        // False when the object or a parent is scaled to zero: the game hides widgets so, and a player neither sees nor taps them.
        static bool Shown(GameObject go)
        {
            for (Transform t = go.transform; t != null; t = t.parent)
                if (t.localScale.x == 0 || t.localScale.y == 0) return false;
            return true;
        }

        // The object at PATH (names from its scene root joined by '/', or a unique ending of that); active ones first.
        public static GameObject Find(string path)
        {
            path = path.Trim('/');
            GameObject inactive = null;
            foreach (GameObject go in Engine.SceneObjects())
            {
                string p = PathOf(go);
                if (p != path && !p.EndsWith("/" + path, StringComparison.Ordinal)) continue;
                if (go.activeInHierarchy) return go;
                if (inactive == null) inactive = go;
            }
            return inactive;
        }

        // The camera that shows an object of the world: one with a box collider, under no camera (a UI's widgets
        // take taps themselves), seen by the active camera of the highest depth whose culling mask holds its layer.
        static Camera WorldCamera(GameObject go)
        {
            if (go.GetComponent<BoxCollider>() == null || go.GetComponentInParent<Camera>() != null) return null;
            Camera shows = null;
            foreach (GameObject g in Engine.SceneObjects())
            {
                Camera c = g.GetComponent<Camera>();
                if (c != null && c.enabled && g.activeInHierarchy && (c.cullingMask & (1 << go.layer)) != 0
                    && (shows == null || c.depth > shows.depth)) shows = c;
            }
            return shows;
        }

        // A finger's tap (held a second for a press) where the camera shows the middle of the object's collider;
        // false when that is off the screen.
        static bool TapInWorld(Camera camera, GameObject go, bool hold)
        {
            BoxCollider box = go.GetComponent<BoxCollider>();
            Vector3 p = camera.WorldToScreenPoint(go.transform.TransformPoint(box.center));
            if (p.z <= 0 || p.x < 0 || p.y < 0 || p.x >= Screen.width || p.y >= Screen.height) return false;
            Input.Tap(new Vector2(p.x, p.y), hold ? (int)(1f / Engine.FrameTime) : 1);
            return true;
        }

        static string PathOf(GameObject go)
        {
            string p = go.name;
            for (Transform t = go.transform.parent; t != null; t = t.parent) p = t.name + "/" + p;
            return p;
        }
    }

    // The engine's side: scene roots, life cycle, messages, coroutines, Invoke, destroys and the frame.
    internal static class Engine
    {
        internal const float FrameTime = 1f / 30f;
        internal static readonly List<GameObject> Roots = new List<GameObject>();
        internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> Invokes = new List<Invocation>();
        internal static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        internal static string PendingScene;
        internal static AsyncOperation PendingOp;
        internal static bool QuitRequested;
        static readonly List<Object> s_PendingDestroy = new List<Object>();
        static readonly Dictionary<Type, Dictionary<string, List<MethodInfo>>> s_Methods = new Dictionary<Type, Dictionary<string, List<MethodInfo>>>();

        internal class Invocation
        {
            public MonoBehaviour Owner;
            public string Method;
            public float Due, Repeat;
        }

        internal static IEnumerable<GameObject> Walk(GameObject go)
        {
            yield return go;
            foreach (Transform c in go.transform.m_Children.ToArray())
                foreach (GameObject g in Walk(c.gameObject)) yield return g;
        }

        internal static List<GameObject> SceneObjects()
        {
            List<GameObject> all = new List<GameObject>();
            foreach (GameObject root in Roots.ToArray()) all.AddRange(Walk(root));
            return all;
        }

        static bool Runs(GameObject go) { return !go.m_IsPrefab && !go.m_Destroyed && go.activeInHierarchy; }

        // Brings the scripts of a tree up to date with its active flags: Awake, OnEnable, OnDisable.
        internal static void Refresh(GameObject go)
        {
            foreach (GameObject g in Walk(go))
                foreach (Component c in g.m_Components.ToArray()) Refresh(c);
        }

        internal static void Refresh(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || mb.m_Destroyed) return;
            if (Runs(mb.m_GameObject) && !mb.m_Awoken)
            {
                mb.m_Awoken = true;
                Message(mb, "Awake", null);
            }
            bool on = !mb.m_Destroyed && Runs(mb.m_GameObject) && mb.m_Enabled;
            if (on != mb.m_OnEnabled)
            {
                mb.m_OnEnabled = on;
                Message(mb, on ? "OnEnable" : "OnDisable", null);
            }
            if (!Runs(mb.m_GameObject)) StopCoroutines(mb);
        }

        static void StopCoroutines(MonoBehaviour mb)
        {
            foreach (Coroutine c in Coroutines) if (c.m_Owner == mb) c.m_Done = true;
        }

        // Calls a method by name on a script, whatever its access, as Unity's messages do. False when it has none.
        internal static bool Call(MonoBehaviour mb, string name, object arg, out object result)
        {
            result = null;
            MethodInfo m = FindMethod(mb.GetType(), name, arg);
            if (m == null) return false;
            ParameterInfo[] ps = m.GetParameters();
            object[] args = new object[ps.Length];
            if (ps.Length == 1)
            {
                Type pt = ps[0].ParameterType;
                if (arg == null && pt.IsValueType) arg = Activator.CreateInstance(pt);
                if (arg != null && !pt.IsInstanceOfType(arg))
                {
                    Debug.LogError("Failed to call function " + name + " of class " + mb.GetType().Name + ": argument of type " + arg.GetType().Name + " does not fit " + pt.Name);
                    return true;
                }
                args[0] = arg;
            }
            try { result = m.Invoke(mb, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return true;
        }

        static MethodInfo FindMethod(Type type, string name, object arg)
        {
            Dictionary<string, List<MethodInfo>> byName;
            if (!s_Methods.TryGetValue(type, out byName)) s_Methods[type] = byName = new Dictionary<string, List<MethodInfo>>();
            List<MethodInfo> found;
            if (!byName.TryGetValue(name, out found))
            {
                byName[name] = found = new List<MethodInfo>();
                for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition) found.Add(m);
            }
            if (found.Count == 0) return null;
            MethodInfo withArg = found.Find(m => m.GetParameters().Length == 1 && (arg == null || m.GetParameters()[0].ParameterType.IsInstanceOfType(arg)));
            MethodInfo without = found.Find(m => m.GetParameters().Length == 0);
            return (arg != null ? withArg ?? without : without ?? withArg) ?? found[0];
        }

        // A message: the call, and a coroutine started when the method returns an IEnumerator.
        internal static bool Message(MonoBehaviour mb, string name, object arg)
        {
            object result;
            if (!Call(mb, name, arg, out result)) return false;
            if (result is IEnumerator && !mb.m_Destroyed && mb.gameObject.activeInHierarchy) mb.StartCoroutine((IEnumerator)result);
            return true;
        }

        internal static bool Send(GameObject go, string name, object arg)
        {
            bool any = false;
            foreach (Component c in go.m_Components.ToArray())
                if (c is MonoBehaviour && !c.m_Destroyed) any |= Message((MonoBehaviour)c, name, arg);
            return any;
        }

        internal static void DestroyLater(Object o)
        {
            if (o != null && !s_PendingDestroy.Contains(o)) s_PendingDestroy.Add(o);
        }

        internal static void DestroyNow(Object o)
        {
            if (o == null) return;
            GameObject go = o as GameObject;
            Component comp = o as Component;
            if (go != null)
            {
                List<GameObject> tree = new List<GameObject>(Walk(go));
                foreach (GameObject g in tree) foreach (Component c in g.m_Components.ToArray()) Kill(c);
                foreach (GameObject g in tree) { g.m_Destroyed = true; foreach (Component c in g.m_Components) c.m_Destroyed = true; }
                Transform t = go.transform;
                if (t.m_Parent != null) t.m_Parent.m_Children.Remove(t);
                else Roots.Remove(go);
            }
            else if (comp is Transform) Debug.LogError("Can't destroy Transform component of '" + comp.name + "'.");
            else if (comp != null)
            {
                Kill(comp);
                comp.m_Destroyed = true;
                comp.m_GameObject.m_Components.Remove(comp);
            }
            else o.m_Destroyed = true;
        }

        static void Kill(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || mb.m_Destroyed) return;
            if (mb.m_OnEnabled) { mb.m_OnEnabled = false; Message(mb, "OnDisable", null); }
            if (mb.m_Awoken) Message(mb, "OnDestroy", null);
            StopCoroutines(mb);
            Invokes.RemoveAll(i => i.Owner == mb);
        }

        static List<Component> LiveComponents()
        {
            List<Component> all = new List<Component>();
            foreach (GameObject go in SceneObjects()) if (go.activeInHierarchy) all.AddRange(go.m_Components);
            return all;
        }

        static bool On(Component c) { return !c.m_Destroyed && Runs(c.m_GameObject) && (!(c is Behaviour) || ((Behaviour)c).m_Enabled); }

        /// <summary>
        /// Start, Update and LateUpdate are the only per-frame messages this stub sends; Unity also
        /// sends FixedUpdate on its physics steps and OnGUI for scripts that define it, and neither
        /// reaches a script here.
        /// </summary>
        internal static void Frame()
        {
            Time.Advance();
            Input.NextFrame();
            if (PendingScene != null) LoadScene();
            foreach (Component c in LiveComponents())
                if (c is MonoBehaviour && On(c) && !c.m_Started) { c.m_Started = true; Message((MonoBehaviour)c, "Start", null); }
            foreach (Component c in LiveComponents())
            {
                if (!On(c)) continue;
                if (!(c is MonoBehaviour)) c.EngineUpdate();
                else if (c.m_Started) Message((MonoBehaviour)c, "Update", null);
            }
            foreach (Coroutine co in Coroutines.ToArray())
            {
                if (co.m_Owner.m_Destroyed) co.m_Done = true;
                if (!co.m_Done && co.m_LastFrame != Time.frameCount && co.Ready) co.Step();
            }
            Coroutines.RemoveAll(co => co.m_Done);
            foreach (Invocation inv in Invokes.ToArray())
            {
                if (!Invokes.Contains(inv) || Time.time < inv.Due) continue;
                if (inv.Repeat > 0) inv.Due += inv.Repeat;
                else Invokes.Remove(inv);
                if (!inv.Owner.m_Destroyed && !Message(inv.Owner, inv.Method, null))
                    Debug.LogError("Trying to Invoke method: " + inv.Owner.GetType().Name + "." + inv.Method + " couldn't be called.");
            }
            foreach (Component c in LiveComponents())
                if (c is MonoBehaviour && On(c) && c.m_Started) Message((MonoBehaviour)c, "LateUpdate", null);
            Object[] doomed = s_PendingDestroy.ToArray();
            s_PendingDestroy.Clear();
            foreach (Object o in doomed) DestroyNow(o);
        }

        // Destroys what is not kept and builds the named scene from the table.
        static void LoadScene()
        {
            string name = PendingScene;
            AsyncOperation op = PendingOp;
            PendingScene = null;
            PendingOp = null;
            foreach (GameObject root in Roots.ToArray()) if (!root.m_Kept) DestroyNow(root);
            try { Scenes[name](); }
            catch (Exception e) { Debug.LogException(e); }
            if (op != null) op.m_Done = true;
        }

        // Broadcast to every script of the scene (OnApplicationQuit and the like).
        internal static void SendToAll(string name)
        {
            foreach (Component c in LiveComponents()) if (c is MonoBehaviour && !c.m_Destroyed) Message((MonoBehaviour)c, name, null);
        }
    }
}
