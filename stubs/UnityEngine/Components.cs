// Stand-in for the Unity engine (UnityEngine): the engine's own components (camera, renderers, colliders, audio,
// animation, navigation) and the assets they hold, and Physics' raycasts against the box colliders. Nothing is drawn
// or heard: they keep their values.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum FilterMode { Bilinear = 1 }
    public enum TextureFormat { RGBA32 = 4, ARGB32 = 5 }
    public enum WrapMode { Once = 1, Loop = 2 }

    public class Texture : Object
    {
        internal int m_Width, m_Height;
        public int width { get { return m_Width; } }
        public int height { get { return m_Height; } }
        public FilterMode filterMode { get; set; }
    }

    // Keeps its pixels (blank when loaded as art), so scaling and copying work on real arrays.
    public class Texture2D : Texture
    {
        Color[] m_Pixels;

        internal Texture2D() { }
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) { Resize(width, height); }

        Color[] Pixels { get { return m_Pixels ?? (m_Pixels = new Color[m_Width * m_Height]); } }

        public bool Resize(int width, int height)
        {
            m_Width = width;
            m_Height = height;
            m_Pixels = null;
            return true;
        }
        public void Apply() { }
        public Color GetPixel(int x, int y) { return Pixels[Mathf.Clamp(y, 0, m_Height - 1) * m_Width + Mathf.Clamp(x, 0, m_Width - 1)]; }
        public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < m_Width && y < m_Height) Pixels[y * m_Width + x] = color; }
        public Color[] GetPixels() { return (Color[])Pixels.Clone(); }
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            Color[] block = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++) block[j * blockWidth + i] = GetPixel(x + i, y + j);
            return block;
        }
        public void SetPixels(Color[] colors) { SetPixels(0, 0, m_Width, m_Height, colors); }
        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++) SetPixel(x + i, y + j, colors[j * blockWidth + i]);
        }
        public void SetPixels32(Color32[] colors) { SetPixels(Array.ConvertAll(colors, c => (Color)c)); }

        // Takes the size from a PNG header; the pixels stay blank.
        public bool LoadImage(byte[] data)
        {
            // Only data carrying the PNG signature letters is accepted. Unity's LoadImage also
            // reads JPG data and decodes the pixels.
            if (data == null || data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
            Resize(data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19], data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23]);
            return true;
        }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a new Shader, whereas Unity's Shader.Find gives null for a shader it
        /// cannot find.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        internal Material() { }
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { CopyPropertiesFromMaterial(source); shader = source.shader; name = source.name; }
        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }
        public Vector2 mainTextureOffset { get; set; }
        public Vector2 mainTextureScale { get; set; } = Vector2.one;
        public Color color { get; set; } = Color.white;
        public int renderQueue { get; set; }
        public void CopyPropertiesFromMaterial(Material mat)
        {
            mainTexture = mat.mainTexture; mainTextureOffset = mat.mainTextureOffset; mainTextureScale = mat.mainTextureScale;
            color = mat.color; renderQueue = mat.renderQueue;
        }
        /// <summary>
        /// SetFloat keeps nothing, and SetColor keeps only _Color, as the color property. Unity
        /// stores any named property on the material.
        /// </summary>
        public void SetFloat(string propertyName, float value) { }
        public void SetColor(string propertyName, Color color) { if (propertyName == "_Color") this.color = color; }
    }

    public struct BoneWeight
    {
        public int boneIndex0 { get; set; }
        public float weight0 { get; set; }
    }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public int[] triangles { get; set; } = new int[0];
        public BoneWeight[] boneWeights { get; set; } = new BoneWeight[0];
        public Matrix4x4[] bindposes { get; set; } = new Matrix4x4[0];
        public void Clear() { vertices = new Vector3[0]; uv = new Vector2[0]; triangles = new int[0]; boneWeights = new BoneWeight[0]; }
        public void RecalculateNormals() { }
    }

    public class TextAsset : Object
    {
        byte[] m_Bytes = new byte[0];
        internal TextAsset(byte[] bytes) { m_Bytes = bytes; }
        public byte[] bytes { get { return m_Bytes; } }
        public string text
        {
            get
            {
                int bom = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
                return System.Text.Encoding.UTF8.GetString(m_Bytes, bom, m_Bytes.Length - bom);
            }
        }
        public override string ToString() { return text; }
    }

    public sealed class AudioClip : Object
    {
        /// <summary>
        /// The length is always zero here, where Unity gives the clip's length in seconds.
        /// </summary>
        public float length { get { return 0f; } }
    }

    public sealed class Font : Object { }

    public sealed class AnimationClip : Object
    {
        public float length { get; internal set; }
        public WrapMode wrapMode { get; set; }
        public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
        {
            if (curve.length > 0) length = Mathf.Max(length, curve.keys[curve.length - 1].time);
        }
    }

    // A downloaded bundle: its art comes back as blank placeholders, like Resources; it holds no views.
    public sealed class AssetBundle : Object
    {
        public Object Load(string name, Type type)
        {
            return typeof(GameObject).IsAssignableFrom(type) || typeof(Component).IsAssignableFrom(type) ? null : Resources.Placeholder(Path.GetFileName(name), type);
        }
    }

    public class Renderer : Component
    {
        Material[] m_Materials = new Material[0];
        /// <summary>
        /// material and sharedMaterial are the same object here. In Unity, reading material gives
        /// the renderer its own copy, so changes to it leave other renderers that share the
        /// material untouched.
        /// </summary>
        public Material sharedMaterial { get { return m_Materials.Length > 0 ? m_Materials[0] : null; } set { m_Materials = new[] { value }; } }
        public Material material { get { return sharedMaterial; } set { sharedMaterial = value; } }
        public Material[] materials { get { return m_Materials; } set { m_Materials = value ?? new Material[0]; } }
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public Transform[] bones { get; set; }
        public Mesh sharedMesh { get; set; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    // Projects through its transform over the whole screen: perspective (fieldOfView) or orthographic
    // (orthographicSize); a ray starts on the near plane.
    public sealed class Camera : Behaviour
    {
        public float depth { get; set; }
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public int cullingMask { get; set; } = -1;

        // Half the view's height: in world units (orthographic) or at distance 1 (perspective).
        float HalfHeight { get { return orthographic ? orthographicSize : Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2f); } }
        static float Aspect { get { return (float)Screen.width / Screen.height; } }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 v = new Vector3((position.x / Screen.width * 2f - 1f) * HalfHeight * Aspect, (position.y / Screen.height * 2f - 1f) * HalfHeight, 1f);
            Quaternion rotation = transform.rotation;
            if (orthographic) return new Ray(transform.position + rotation * new Vector3(v.x, v.y, nearClipPlane), rotation * Vector3.forward);
            return new Ray(transform.position + rotation * (v * nearClipPlane), rotation * v);
        }

        // x and y in pixels, z the distance in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float scale = HalfHeight * (orthographic ? 1f : v.z);
            return new Vector3((v.x / (scale * Aspect) + 1f) / 2f * Screen.width, (v.y / scale + 1f) / 2f * Screen.height, v.z);
        }
    }

    // Casts against the enabled box colliders of active objects on the mask's layers (by default all but
    // Ignore Raycast): the nearest one the ray enters within the distance.
    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) { return Raycast(ray, out hitInfo, distance, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
        {
            hitInfo = new RaycastHit();
            bool hit = false;
            foreach (GameObject go in Engine.SceneObjects())
            {
                if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
                foreach (BoxCollider box in go.GetComponents<BoxCollider>())
                {
                    float enter;
                    if (box.enabled && Enters(box, ray, out enter) && enter < distance)
                    {
                        distance = enter;
                        hitInfo = new RaycastHit { point = ray.GetPoint(enter), collider = box };
                        hit = true;
                    }
                }
            }
            return hit;
        }

        // Where the ray enters the box, worked out in the box's own space (a ray from inside enters nothing).
        static bool Enters(BoxCollider box, Ray ray, out float enter)
        {
            Vector3 o = box.transform.InverseTransformPoint(ray.origin);
            Vector3 d = box.transform.InverseTransformPoint(ray.origin + ray.direction) - o;
            Vector3 min = box.center - box.size * 0.5f, max = box.center + box.size * 0.5f;
            float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { min.x, min.y, min.z }, maxs = { max.x, max.y, max.z };
            enter = float.NegativeInfinity;
            float exit = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                if (ds[i] == 0f)
                {
                    if (os[i] < mins[i] || os[i] > maxs[i]) return false;
                    continue;
                }
                float a = (mins[i] - os[i]) / ds[i], b = (maxs[i] - os[i]) / ds[i];
                enter = Mathf.Max(enter, Mathf.Min(a, b));
                exit = Mathf.Min(exit, Mathf.Max(a, b));
            }
            return enter >= 0f && enter <= exit;
        }
    }

    // A clip of length zero has ended as soon as it starts, unless it loops.
    public sealed class AudioSource : Behaviour
    {
        bool m_Playing;
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool mute { get; set; }
        public float pitch { get; set; } = 1f;
        public float volume { get; set; } = 1f;
        public bool isPlaying { get { return m_Playing && clip != null && (loop || clip.length > 0); } }
        public void Play() { m_Playing = true; }
        public void Pause() { m_Playing = false; }
        public void Stop() { m_Playing = false; }
        public void PlayOneShot(AudioClip clip) { }
    }

    public sealed class AnimationState
    {
        public string name { get; set; }
        public AnimationClip clip { get; set; }
        public float speed { get; set; } = 1f;
    }

    // Plays nothing: Play answers true and the animation has ended at once.
    public sealed class Animation : Behaviour
    {
        List<AnimationState> m_States = new List<AnimationState>();
        public AnimationState this[string name] { get { return m_States.Find(s => s.name == name); } }
        public void AddClip(AnimationClip clip, string newName)
        {
            m_States.RemoveAll(s => s.name == newName);
            m_States.Add(new AnimationState { name = newName, clip = clip });
        }
        public AnimationClip GetClip(string name) { AnimationState s = this[name]; return s != null ? s.clip : null; }
        /// <summary>
        /// Play answers true even for a name with no clip. Unity returns false when the animation
        /// cannot be played.
        /// </summary>
        public bool Play(string animation) { return true; }
        public void CrossFade(string animation) { }
        public void Stop() { }
    }

    // Goes straight to its destination at its speed, one step a frame.
    public sealed class NavMeshAgent : Behaviour
    {
        bool m_Moving;
        public float speed { get; set; } = 3.5f;
        public float stoppingDistance { get; set; }
        public bool hasPath { get; private set; }
        public bool pathPending { get { return false; } }
        public Vector3 destination { get; set; }
        public Vector3 pathEndPosition { get { return destination; } }
        public Vector3 steeringTarget { get { return destination; } }
        public float remainingDistance { get { return hasPath ? Vector3.Distance(transform.position, destination) : 0f; } }
        public bool SetDestination(Vector3 target)
        {
            destination = target;
            hasPath = true;
            m_Moving = true;
            return true;
        }
        public void Stop() { m_Moving = false; }

        internal override void EngineUpdate()
        {
            if (!m_Moving) return;
            if (remainingDistance <= stoppingDistance) { m_Moving = false; return; }
            transform.position = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime);
        }
    }

    // No Java here: calls do nothing, static fields read as empty objects.
    public class AndroidJavaObject
    {
        readonly string m_ClassName;
        public AndroidJavaObject(string className, params object[] args) { m_ClassName = className; }
        public void Call(string methodName, params object[] args) { }
        public FieldType GetStatic<FieldType>(string fieldName)
        {
            return typeof(FieldType) == typeof(AndroidJavaObject) ? (FieldType)(object)new AndroidJavaObject(m_ClassName + "." + fieldName) : default(FieldType);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
