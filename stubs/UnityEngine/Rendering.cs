// Stand-in for Unity's rendering, UI-canvas, text-mesh and particle components: data holders only (no renderer), plus camera projection math.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public interface ICanvasRaycastFilter { bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera); }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        // A renderer without a material draws nothing, so no camera sees it.
        public bool isVisible => enabled && gameObject.activeInHierarchy && sharedMaterial != null;
        public virtual Bounds bounds
        {
            get
            {
                var mf = gameObject.Find(typeof(MeshFilter), false) as MeshFilter;
                var mb = mf?.sharedMesh?.bounds ?? new Bounds(Vector3.zero, Vector3.zero);
                // The mesh bounds are moved and scaled but not rotated, so a rotated renderer gets
                // a smaller box here than the world-space box Unity reports.
                return new Bounds(transform.TransformPoint(mb.center), Vector3.Scale(mb.size, transform.lossyScale));
            }
        }
        Material[] _materials = new Material[1];
        bool instanced;
        public Material sharedMaterial { get => _materials.Length > 0 ? _materials[0] : null; set { if (_materials.Length == 0) _materials = new Material[1]; _materials[0] = value; instanced = false; } }
        public Material[] sharedMaterials { get => (Material[])_materials.Clone(); set => _materials = value ?? new Material[0]; }
        // Reading .material gives this renderer its own copy, as Unity does.
        public Material material
        {
            get
            {
                if (!instanced && sharedMaterial != null) { _materials[0] = new Material(sharedMaterial) { name = sharedMaterial.name + " (Instance)" }; instanced = true; }
                return sharedMaterial;
            }
            set { sharedMaterial = value; instanced = true; }
        }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
        internal override void OnCloned() { _materials = (Material[])_materials.Clone(); instanced = false; }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh { get; set; } }
    public sealed class TrailRenderer : Renderer { }
    public sealed class ParticleSystemRenderer : Renderer { }
    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }
    public sealed class LineRenderer : Renderer
    {
        Vector3[] positions = new Vector3[0];
        public bool useWorldSpace { get; set; } = true;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public int positionCount { get => positions.Length; set => Array.Resize(ref positions, value); }
        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
        public void SetVertexCount(int count) => positionCount = count;
        public void SetPosition(int index, Vector3 position) => positions[index] = position;
        public void SetPositions(Vector3[] p) { positions = (Vector3[])p.Clone(); }
        internal override void OnCloned() { base.OnCloned(); positions = (Vector3[])positions.Clone(); }
    }

    public class MeshFilter : Component
    {
        Mesh _mesh; bool instanced;
        public Mesh sharedMesh { get => _mesh; set { _mesh = value; instanced = false; } }
        public Mesh mesh
        {
            get { if (!instanced) { _mesh = _mesh != null ? (Mesh)Object.Instantiate(_mesh) : new Mesh(); instanced = true; } return _mesh; }
            set { _mesh = value; instanced = true; }
        }
    }

    public sealed class TextMesh : Component { public string text { get; set; } }

    public sealed class Light : Behaviour { public Color color { get; set; } = Color.white; }
    public sealed class AudioListener : Behaviour { public static float volume { get; set; } = 1; }

    public sealed class Animation : Behaviour, IEnumerable
    {
        public bool isPlaying { get; private set; }
        public bool Play() { isPlaying = true; return true; }
        /// <summary>
        /// No clip states are ever enumerated here, while Unity enumerates one AnimationState for
        /// each clip the component holds.
        /// </summary>
        public IEnumerator GetEnumerator() { yield break; }
    }

    public sealed class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5;
        public bool orthographic { get; set; } = true;
        public float fieldOfView { get; set; } = 60;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000;
        float? _aspect;
        public float aspect { get => _aspect ?? pixelRect.width / Math.Max(1f, pixelRect.height); set => _aspect = value; }
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0);
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public int cullingMask { get; set; } = -1;
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public Rect pixelRect
        {
            get { float w = targetTexture?.width ?? Screen.width, h = targetTexture?.height ?? Screen.height; return new Rect(rect.x * w, rect.y * h, rect.width * w, rect.height * h); }
            set { float w = targetTexture?.width ?? Screen.width, h = targetTexture?.height ?? Screen.height; rect = new Rect(value.x / w, value.y / h, value.width / w, value.height / h); }
        }
        public RenderTexture targetTexture { get; set; }
        public Shader replacementShader { get; private set; }
        /// <summary>
        /// The tag is ignored here, whereas Unity uses it to pick which subshaders of the
        /// replacement shader are drawn.
        /// </summary>
        public void SetReplacementShader(Shader shader, string replacementTag) => replacementShader = shader;
        public void ResetReplacementShader() => replacementShader = null;

        public static Camera main => (Camera)FindObjectsOfType(typeof(Camera)).FirstOrDefault(c => ((Camera)c).enabled && ((Camera)c).CompareTag("MainCamera"));
        /// <summary>
        /// This returns the main camera at any time, while Unity's Camera.current is the camera
        /// rendering right now and is null outside rendering callbacks.
        /// </summary>
        public static Camera current => main;

        // Half extents of the view at distance z in front of the camera.
        Vector2 HalfExtents(float z)
        {
            float h = orthographic ? orthographicSize : z * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return new Vector2(h * aspect, h);
        }
        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            Vector2 he = HalfExtents(v.z);
            return transform.TransformPointUnscaled(new Vector3((v.x * 2 - 1) * he.x, (v.y * 2 - 1) * he.y, v.z));
        }
        public Vector3 ScreenToViewportPoint(Vector3 p) { Rect r = pixelRect; return new Vector3((p.x - r.x) / r.width, (p.y - r.y) / r.height, p.z); }
        public Vector3 ScreenToWorldPoint(Vector3 p) => ViewportToWorldPoint(ScreenToViewportPoint(p));
        public Vector3 WorldToViewportPoint(Vector3 w)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (w - transform.position);
            Vector2 he = HalfExtents(l.z);
            if (he.x == 0 || he.y == 0) return new Vector3(0.5f, 0.5f, l.z);
            return new Vector3(l.x / he.x * 0.5f + 0.5f, l.y / he.y * 0.5f + 0.5f, l.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 w) { Vector3 v = WorldToViewportPoint(w); Rect r = pixelRect; return new Vector3(r.x + v.x * r.width, r.y + v.y * r.height, v.z); }
        public Ray ViewportPointToRay(Vector3 v)
        {
            Vector3 near = ViewportToWorldPoint(new Vector3(v.x, v.y, nearClipPlane));
            return new Ray(orthographic ? near : transform.position, orthographic ? transform.forward : near - transform.position);
        }
        public Ray ScreenPointToRay(Vector3 p) => ViewportPointToRay(ScreenToViewportPoint(p));
    }

    public sealed class Canvas : Behaviour
    {
        public Camera worldCamera { get; set; }
        public bool overrideSorting { get; set; }
        public float scaleFactor { get; set; } = 1;
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
        public bool isRootCanvas { get { for (var t = transform.parent; t != null; t = t.parent) if (t.gameObject.Find(typeof(Canvas), false) != null) return false; return true; } }
        public Canvas rootCanvas { get { Canvas r = this; for (var t = transform.parent; t != null; t = t.parent) if (t.gameObject.Find(typeof(Canvas), false) is Canvas c) r = c; return r; } }
    }

    public sealed class CanvasGroup : Behaviour, ICanvasRaycastFilter
    {
        public float alpha { get; set; } = 1;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
        public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera) => blocksRaycasts;
    }

    public struct UIVertex
    {
        public Vector3 position;
        public Vector3 normal;
        public Color32 color;
        public Vector2 uv0, uv1;
        public static UIVertex simpleVert => new UIVertex { color = new Color32(255, 255, 255, 255), normal = Vector3.back };
    }
    public struct UICharInfo { public Vector2 cursorPos; public float charWidth; }
    public struct UILineInfo { public int startCharIdx; public int height; public float topY; }

    public sealed class CanvasRenderer : Component
    {
        UIVertex[] vertices = new UIVertex[0];
        public void SetVertices(UIVertex[] v, int size) { vertices = new UIVertex[size]; Array.Copy(v, vertices, Math.Min(size, v.Length)); }
        public void SetVertices(List<UIVertex> v) => SetVertices(v.ToArray(), v.Count);
        public Color color { get; private set; } = Color.white;
        public void SetColor(Color c) => color = c;
        public void Clear() => vertices = new UIVertex[0];
        internal override void OnCloned() => vertices = (UIVertex[])vertices.Clone();
    }

    // No font rasteriser: text is laid out as fixed-width glyphs (half the font size wide), lines split on '\n'.
    public sealed class TextGenerator
    {
        readonly List<UIVertex> _verts = new List<UIVertex>();
        UICharInfo[] chars = new UICharInfo[0];
        UILineInfo[] lines = new UILineInfo[0];
        public int characterCount => chars.Length;
        public int characterCountVisible { get; private set; }
        public int fontSizeUsedForBestFit { get; private set; }
        public IList<UIVertex> verts => _verts;
        public UICharInfo[] GetCharactersArray() => (UICharInfo[])chars.Clone();
        public UILineInfo[] GetLinesArray() => (UILineInfo[])lines.Clone();

        internal void Populate(string text, int fontSize)
        {
            text = text ?? ""; fontSizeUsedForBestFit = fontSize;
            float w = fontSize * 0.5f; var ci = new List<UICharInfo>(); var li = new List<UILineInfo> { new UILineInfo { startCharIdx = 0, height = fontSize } };
            _verts.Clear(); float x = 0, y = 0; int visible = 0;
            for (int i = 0; i < text.Length; i++)
            {
                ci.Add(new UICharInfo { cursorPos = new Vector2(x, y), charWidth = text[i] == '\n' ? 0 : w });
                if (text[i] == '\n') { x = 0; y -= fontSize; li.Add(new UILineInfo { startCharIdx = i + 1, height = fontSize, topY = y }); continue; }
                if (!char.IsWhiteSpace(text[i])) visible++;
                foreach (var c in new[] { new Vector2(x, y), new Vector2(x, y - fontSize), new Vector2(x + w, y - fontSize), new Vector2(x + w, y) })
                    _verts.Add(new UIVertex { position = c, color = new Color32(255, 255, 255, 255) });
                x += w;
            }
            ci.Add(new UICharInfo { cursorPos = new Vector2(x, y) });
            chars = ci.ToArray(); lines = li.ToArray(); characterCountVisible = visible;
        }
    }

    public sealed class ParticleSystem : Component
    {
        public struct EmissionModule
        {
            readonly ParticleSystem ps;
            internal EmissionModule(ParticleSystem ps) { this.ps = ps; }
            public bool enabled { get => ps.emitting; set => ps.emitting = value; }
        }
        bool emitting = true;
        public bool isPlaying { get; private set; }
        public EmissionModule emission => new EmissionModule(this);
        public bool enableEmission { get => emitting; set => emitting = value; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        /// <summary>
        /// Nothing is removed here, whereas Unity's Clear deletes all live particles.
        /// </summary>
        public void Clear() { }
        /// <summary>
        /// Stop makes this false at once here, while in Unity IsAlive stays true until the
        /// particles already emitted have died.
        /// </summary>
        public bool IsAlive() => isPlaying && emitting;
    }

    public sealed class GL
    {
        public const int TRIANGLES = 4;
        /// <summary>
        /// These calls draw nothing here, whereas Unity's GL issues immediate-mode drawing
        /// commands.
        /// </summary>
        public static void Begin(int mode) { }
        public static void End() { }
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor) { }
    }
    public class GUI { public static Matrix4x4 matrix { get; set; } }
    public sealed class Gizmos
    {
        /// <summary>
        /// Gizmos draw nothing here, whereas Unity draws them in the editor's Scene view.
        /// </summary>
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
    }
    public sealed class GeometryUtility
    {
        // Frustum planes (left, right, bottom, top, near, far) pointing inwards.
        public static Plane[] CalculateFrustumPlanes(Camera cam)
        {
            Transform t = cam.transform; Vector3 p = t.position, f = t.forward;
            Vector3 n0 = cam.ViewportToWorldPoint(new Vector3(0, 0, cam.nearClipPlane)), n1 = cam.ViewportToWorldPoint(new Vector3(1, 1, cam.nearClipPlane));
            Vector3 f0 = cam.ViewportToWorldPoint(new Vector3(0, 0, cam.farClipPlane)), f1 = cam.ViewportToWorldPoint(new Vector3(1, 1, cam.farClipPlane));
            Vector3 right = t.right, up = t.up;
            return new[]
            {
                new Plane(Vector3.Cross(f0 - n0, up).normalized * -1, n0), new Plane(Vector3.Cross(f1 - n1, up).normalized, n1),
                new Plane(Vector3.Cross(right, f0 - n0).normalized * -1, n0), new Plane(Vector3.Cross(right, f1 - n1).normalized, n1),
                new Plane(f, p + f * cam.nearClipPlane), new Plane(-f, p + f * cam.farClipPlane),
            };
        }
        public static bool TestPlanesAABB(Plane[] planes, Bounds b)
        {
            foreach (var pl in planes)
            {
                Vector3 e = b.extents, n = pl.normal;
                float r = e.x * Math.Abs(n.x) + e.y * Math.Abs(n.y) + e.z * Math.Abs(n.z);
                if (pl.GetDistanceToPoint(b.center) < -r) return false;
            }
            return true;
        }
    }
}
