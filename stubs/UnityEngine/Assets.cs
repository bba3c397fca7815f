// Stand-in for Unity asset types (textures, sprites, materials, shaders, fonts, meshes, text assets, ScriptableObject): data holders.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7 }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, RGB565 = 4 }
    public enum SpriteAlignment { Center, TopLeft, TopCenter, TopRight, LeftCenter, RightCenter, BottomLeft, BottomCenter, BottomRight, Custom }

    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            EngineHost.Call(so, "Awake");
            EngineHost.Call(so, "OnEnable");
            return so;
        }
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
    }

    public sealed class Texture2D : Texture
    {
        Color32[] pixels;
        internal Texture2D() : this(2, 2, TextureFormat.RGBA32, false) { }
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width; this.height = height; this.format = format;
            mipmapCount = mipmap ? 1 + (int)Math.Floor(Math.Log(Math.Max(1, Math.Max(width, height)), 2)) : 1;
            pixels = new Color32[Math.Max(0, width * height)];
        }
        public TextureFormat format { get; }
        public int mipmapCount { get; }
        /// <summary>
        /// Apply and Apply(bool) do nothing in this stub, whereas Unity uploads the pixel data to
        /// the GPU.
        /// </summary>
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public Color32[] GetPixels32() => (Color32[])pixels.Clone();
        public void SetPixels32(Color32[] colors) { if (colors.Length == pixels.Length) pixels = (Color32[])colors.Clone(); }
        public void SetPixels(Color[] colors, int miplevel) { if (miplevel == 0 && colors.Length == pixels.Length) pixels = colors.Select(c => (Color32)c).ToArray(); }
        // No renderer: reading back the screen yields blank (transparent) pixels.
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
            for (int y = 0; y < (int)source.height; y++)
                for (int x = 0; x < (int)source.width; x++)
                {
                    int i = (destY + y) * width + destX + x;
                    if (destX + x < width && destY + y < height && i >= 0) pixels[i] = new Color32(0, 0, 0, 0);
                }
        }
        internal override Object CloneAsset() { var c = (Texture2D)base.CloneAsset(); c.pixels = (Color32[])pixels.Clone(); return c; }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.ARGB32) { }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { this.width = width; this.height = height; this.depth = depth; this.format = format; }
        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public static RenderTexture active { get; set; }
        public bool IsCreated() => created;
        bool created;
        /// <summary>
        /// Create only sets the flag and always returns true here, whereas Unity allocates the GPU
        /// texture and returns whether that succeeded.
        /// </summary>
        public bool Create() { created = true; return true; }
        public void Release() { created = false; }
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect, pivot = pivot, name = texture?.name };
    }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
        internal static readonly Dictionary<string, object> globals = new Dictionary<string, object>();
        /// <summary>
        /// This is always true here, whereas Unity reports whether the shader can run on the
        /// current graphics hardware.
        /// </summary>
        public bool isSupported => true;
        public static Shader Find(string name)
        {
            // An unknown name creates and caches a new shader in this stub, whereas Unity's
            // Shader.Find returns null when no shader has that name.
            if (!shaders.TryGetValue(name, out var s)) shaders[name] = s = new Shader { name = name };
            return s;
        }
        public static void SetGlobalTexture(string name, Texture value) => globals[name] = value;
        public static void SetGlobalVector(string name, Vector4 value) => globals[name] = value;
    }

    public class Material : Object
    {
        Dictionary<string, object> props = new Dictionary<string, object>();
        internal Material() { }
        public Material(Shader shader) { this.shader = shader; name = shader?.name; }
        public Material(Material source) { shader = source.shader; name = source.name; props = new Dictionary<string, object>(source.props); }
        public Shader shader { get; set; }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public void SetColor(string name, Color value) => props[name] = value;
        public Color GetColor(string name) => props.TryGetValue(name, out var v) && v is Color c ? c : Color.white;
        public void SetFloat(string name, float value) => props[name] = value;
        public float GetFloat(string name) => props.TryGetValue(name, out var v) && v is float f ? f : 0;
        public void SetTexture(string name, Texture value) => props[name] = value;
        public Texture GetTexture(string name) => props.TryGetValue(name, out var v) ? v as Texture : null;
        public void SetTextureOffset(string name, Vector2 value) => props[name + "_ST_offset"] = value;
        internal override Object CloneAsset() { var c = (Material)base.CloneAsset(); c.props = new Dictionary<string, object>(props); return c; }
    }

    public class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
        public Material material { get; set; }
        /// <summary>
        /// This is always true here, whereas in Unity it depends on how the font was imported.
        /// </summary>
        public bool dynamic => true;
    }

    public sealed class Mesh : Object
    {
        Vector3[] _vertices = new Vector3[0];
        public Vector3[] vertices { get => (Vector3[])_vertices.Clone(); set { _vertices = value ?? new Vector3[0]; RecalculateBounds(); } }
        public int vertexCount => _vertices.Length;
        /// <summary>
        /// The array is stored and returned as is, with no index check; Unity's Mesh.triangles
        /// returns a copy and rejects indices beyond the vertex count.
        /// </summary>
        public int[] triangles { get; set; } = new int[0];
        public Vector2[] uv { get; set; }
        public Color[] colors { get; set; }
        public Bounds bounds { get; set; }
        public void RecalculateBounds()
        {
            if (_vertices.Length == 0) { bounds = new Bounds(); return; }
            var b = new Bounds(_vertices[0], Vector3.zero);
            foreach (var v in _vertices) b.Encapsulate(new Bounds(v, Vector3.zero));
            bounds = b;
        }
        internal override Object CloneAsset() { var c = (Mesh)base.CloneAsset(); c._vertices = (Vector3[])_vertices.Clone(); return c; }
    }

    public class TextAsset : Object
    {
        readonly byte[] data;
        public TextAsset() : this("") { }
        public TextAsset(string text) { data = System.Text.Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes, string name) { data = bytes; this.name = name; }
        public string text
        {
            get
            {
                int skip = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
                return System.Text.Encoding.UTF8.GetString(data, skip, data.Length - skip);
            }
        }
        public byte[] bytes => (byte[])data.Clone();
        public override string ToString() => text;
    }
}
