// Stand-in for the Unity engine (UnityEngine): Resources. Text assets are files under StandInHost.ResourcesRoot;
// a GameObject is read from the view file "<path>.prefab.xml" (see the project's design notes, "Views") and
// kept as a prefab; art comes back as a blank placeholder of the asked type (asked without a type, of the type
// the asset's folder holds: sounds under Audio/).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Assets = new Dictionary<string, Object>();
        static readonly Dictionary<string, GameObject> s_Views = new Dictionary<string, GameObject>();
        static readonly Dictionary<string, Type> s_ComponentTypes = new Dictionary<string, Type>();
        static readonly Dictionary<string, Type> s_Extensions = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
        {
            { ".png", typeof(Texture2D) }, { ".jpg", typeof(Texture2D) }, { ".tga", typeof(Texture2D) }, { ".psd", typeof(Texture2D) },
            { ".wav", typeof(AudioClip) }, { ".ogg", typeof(AudioClip) }, { ".mp3", typeof(AudioClip) },
            { ".mat", typeof(Material) }, { ".anim", typeof(AnimationClip) }, { ".ttf", typeof(Font) },
        };

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            Type type = systemTypeInstance ?? typeof(Object);
            bool wantsView = type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);
            string full = Path.Combine(StandInHost.ResourcesRoot, path);
            if (wantsView && (s_Views.ContainsKey(path) || File.Exists(full + ".prefab.xml")))
            {
                GameObject go = LoadView(path, full + ".prefab.xml");
                return typeof(Component).IsAssignableFrom(type) ? go.GetComponent(type) : (Object)go;
            }
            string key = path + "|" + type.FullName;
            Object asset;
            if (s_Assets.TryGetValue(key, out asset) && asset != null) return asset;
            string file = FindFile(full);
            if (file != null)
            {
                Type fileType;
                if (!s_Extensions.TryGetValue(Path.GetExtension(file), out fileType)) fileType = typeof(TextAsset);
                if (!type.IsAssignableFrom(fileType)) file = null;
                else if (fileType == typeof(TextAsset)) asset = new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
                else asset = Placeholder(Path.GetFileName(path), fileType);
            }
            // A missing art asset still gives a placeholder here, where Unity's Resources.Load
            // returns null for a path with no asset behind it.
            if (file == null && IsArt(type)) asset = Placeholder(Path.GetFileName(path), type);
            else if (file == null && type == typeof(Object) && path.StartsWith("Audio/", StringComparison.Ordinal)) asset = Placeholder(Path.GetFileName(path), typeof(AudioClip));
            if (asset != null) s_Assets[key] = asset;
            return asset;
        }

        /// <summary>
        /// Does nothing here, and the asset also stays in s_Assets; in Unity the asset's memory is
        /// freed and it is loaded again when next used.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload) { }
        /// <summary>
        /// Returns an operation that is already done and unloads nothing; Unity's unload runs
        /// asynchronously and frees the assets nothing references.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { m_Done = true }; }

        static bool IsArt(Type type)
        {
            return typeof(Object).IsAssignableFrom(type) && type != typeof(Object) && type != typeof(GameObject)
                && type != typeof(TextAsset) && !typeof(Component).IsAssignableFrom(type);
        }

        internal static Object Placeholder(string name, Type type)
        {
            if (type == typeof(Texture) || type == typeof(Object)) type = typeof(Texture2D);
            Object o = (Object)Object.New(type);
            o.name = name;
            return o;
        }

        // The file itself or the file with any extension but those of views.
        static string FindFile(string full)
        {
            // A path given with its file extension is found here too, whereas Unity's
            // Resources.Load expects the path without the extension and finds nothing when one is
            // given.
            if (File.Exists(full)) return full;
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return null;
            string[] files = Directory.GetFiles(dir, Path.GetFileName(full) + ".*");
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string f in files)
                if (!f.EndsWith(".prefab.xml", StringComparison.Ordinal) && !f.EndsWith(".meta", StringComparison.Ordinal)
                    && Path.GetFileNameWithoutExtension(f) == Path.GetFileName(full)) return f;
            return null;
        }

        // ---- views ----

        static GameObject LoadView(string path, string file)
        {
            GameObject root;
            if (s_Views.TryGetValue(path, out root) && root != null) return root;
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            List<KeyValuePair<object, XmlElement>> fields = new List<KeyValuePair<object, XmlElement>>();
            root = BuildObject(doc.DocumentElement, null, fields, Path.GetFileName(path), path);
            s_Views[path] = root;
            foreach (KeyValuePair<object, XmlElement> p in fields) Apply(p.Key, p.Value, root, path);
            return root;
        }

        static IEnumerable<XmlElement> Elements(XmlElement e)
        {
            foreach (XmlNode n in e.ChildNodes) if (n is XmlElement) yield return (XmlElement)n;
        }

        static GameObject BuildObject(XmlElement e, Transform parent, List<KeyValuePair<object, XmlElement>> fields, string defaultName, string view)
        {
            GameObject go = new GameObject(e.HasAttribute("name") ? e.GetAttribute("name") : defaultName, true);
            go.m_ActiveSelf = e.GetAttribute("active") != "false";
            if (e.HasAttribute("tag")) go.tag = e.GetAttribute("tag");
            if (e.HasAttribute("layer")) go.layer = int.Parse(e.GetAttribute("layer"), CultureInfo.InvariantCulture);
            if (parent != null) { go.transform.m_Parent = parent; parent.m_Children.Add(go.transform); }
            foreach (XmlElement child in Elements(e))
            {
                if (child.Name == "GameObject") { BuildObject(child, go.transform, fields, "GameObject", view); continue; }
                Type t = ComponentType(child.Name);
                if (t == null) { Debug.LogError("view " + view + ": no component type " + child.Name); continue; }
                // One added already by [RequireComponent] and not yet described is taken as this one.
                Component c = go.m_Components.Find(x => x.GetType() == t && !fields.Exists(p => p.Key == x)) ?? go.AddComponent(t);
                fields.Add(new KeyValuePair<object, XmlElement>(c, child));
            }
            return go;
        }

        static Type ComponentType(string name)
        {
            Type found;
            if (s_ComponentTypes.TryGetValue(name, out found)) return found;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                    if (t != null && (t.Name == name || t.FullName == name) && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract) { found = t; break; }
                if (found != null) break;
            }
            return s_ComponentTypes[name] = found;
        }

        // Attributes set fields or properties; child elements fill list, array or nested fields.
        static void Apply(object target, XmlElement e, GameObject root, string view)
        {
            foreach (XmlAttribute a in e.Attributes)
            {
                string value = a.Value;
                SetMember(target, a.Name, t => Convert(value, t, root, view), view);
            }
            foreach (XmlElement child in Elements(e))
            {
                XmlElement c = child;
                SetMember(target, c.Name, t => Compound(c, t, root, view), view);
            }
        }

        static object Compound(XmlElement e, Type t, GameObject root, string view)
        {
            Type item = t.IsArray ? t.GetElementType() : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;
            if (item == null)
            {
                object o = Object.New(t);
                Apply(o, e, root, view);
                return o;
            }
            IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(item));
            foreach (XmlElement i in Elements(e))
            {
                if (IsSimple(item)) list.Add(i.Attributes.Count > 0 ? Convert(i.Attributes[0].Value, item, root, view) : null);
                else { object o = Object.New(item); Apply(o, i, root, view); list.Add(o); }
            }
            if (!t.IsArray) return list;
            Array array = Array.CreateInstance(item, list.Count);
            list.CopyTo(array, 0);
            return array;
        }

        static bool IsSimple(Type t)
        {
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || (t.IsValueType && t.Assembly == typeof(Object).Assembly);
        }

        static void SetMember(object target, string name, Func<Type, object> make, string view)
        {
            try
            {
                for (Type t = target.GetType(); t != null; t = t.BaseType)
                {
                    const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                    FieldInfo f = t.GetField(name, all);
                    if (f != null) { f.SetValue(target, make(f.FieldType)); return; }
                    PropertyInfo p = t.GetProperty(name, all);
                    if (p != null && p.CanWrite) { p.SetValue(target, make(p.PropertyType), null); return; }
                }
                Debug.LogError("view " + view + ": " + target.GetType().Name + " has no field " + name);
            }
            catch (Exception e)
            {
                Debug.LogError("view " + view + ": cannot set " + target.GetType().Name + "." + name + ": " + (e.InnerException ?? e).Message);
            }
        }

        static object Convert(string v, Type t, GameObject root, string view)
        {
            if (t == typeof(string)) return v;
            if (t.IsEnum) return Enum.Parse(t, v, true);
            if (t == typeof(bool)) return v == "1" || v.Equals("true", StringComparison.OrdinalIgnoreCase);
            if (t.IsPrimitive) return System.Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
            if (typeof(Object).IsAssignableFrom(t)) return Reference(v, t, root, view);
            if (t.IsValueType && t.Assembly == typeof(Object).Assembly)
            {
                string[] parts = v.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                float[] n = Array.ConvertAll(parts, s => float.Parse(s, CultureInfo.InvariantCulture));
                if (t == typeof(Quaternion) && n.Length == 3) return Quaternion.Euler(n[0], n[1], n[2]);
                object box = t == typeof(Color) ? (object)Color.white : Activator.CreateInstance(t);
                int i = 0;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public))
                    if (f.FieldType == typeof(float) && i < n.Length) f.SetValue(box, n[i++]);
                return box;
            }
            return System.Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
        }

        // "@path" loads another view or asset; otherwise a path from the view's root ("." is the root itself).
        static Object Reference(string v, Type t, GameObject root, string view)
        {
            if (v.StartsWith("@", StringComparison.Ordinal)) return Load(v.Substring(1), t);
            Transform found = v == "." ? root.transform : root.transform.Find(v);
            if (found == null) { Debug.LogError("view " + view + ": no object at " + v); return null; }
            if (t == typeof(GameObject) || t == typeof(Object)) return found.gameObject;
            if (typeof(Component).IsAssignableFrom(t))
            {
                Component c = found.GetComponent(t);
                if (c == null) Debug.LogError("view " + view + ": no " + t.Name + " at " + v);
                return c;
            }
            Debug.LogError("view " + view + ": a path cannot give a " + t.Name + " (" + v + ")");
            return null;
        }
    }
}
