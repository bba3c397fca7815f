// Stand-in for Unity physics queries: colliders keep their shape; Raycast tests rays against box colliders' world bounds (no simulation).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
    }
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public override Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                Vector3 e = Vector3.Scale(size, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
                return new Bounds(transform.TransformPoint(center), e);
            }
        }
    }

    public struct RaycastHit
    {
        internal Collider _collider;
        public Collider collider => _collider;
        public Vector3 point { get; set; }
        public float distance { get; set; }
        public Transform transform => _collider?.transform;
    }

    public struct LayerMask
    {
        // Built-in layers 0-5; the project's own layer names (its tag manager is not here) take user layers 8-31 as first named.
        static readonly List<string> layers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null };
        public int value;
        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName)) return -1;
            lock (layers)
            {
                int i = layers.IndexOf(layerName);
                // A name that is not yet known is given the next free layer index here, while
                // Unity returns -1 for any name not defined in the project.
                if (i < 0 && layers.Count < 32) { layers.Add(layerName); i = layers.Count - 1; }
                return i;
            }
        }
        public static implicit operator LayerMask(int intVal) => new LayerMask { value = intVal };
        public static implicit operator int(LayerMask m) => m.value;
    }

    public class Physics
    {
        public const int DefaultRaycastLayers = -5;
        public static RaycastHit[] RaycastAll(Ray ray) => RaycastAll(ray, float.PositiveInfinity, DefaultRaycastLayers);
        static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
        {
            var hits = new List<RaycastHit>();
            foreach (Collider c in Object.FindObjectsOfType(typeof(Collider)))
            {
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                if (Intersect(ray, c.bounds, out float d) && d <= maxDistance)
                    hits.Add(new RaycastHit { _collider = c, distance = d, point = ray.GetPoint(d) });
            }
            return hits.OrderBy(h => h.distance).ToArray();
        }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            var hits = RaycastAll(ray, maxDistance, layerMask);
            hitInfo = hits.FirstOrDefault();
            return hits.Length > 0;
        }

        static bool Intersect(Ray r, Bounds b, out float dist)
        {
            // Because tmin starts at 0, a ray whose origin lies inside a box hits it at distance
            // 0, whereas Unity's raycasts never report a collider that contains the ray's origin.
            float tmin = 0, tmax = float.PositiveInfinity; dist = 0;
            for (int i = 0; i < 3; i++)
            {
                float o = r.origin[i], d = r.direction[i], mn = b.min[i], mx = b.max[i];
                if (Math.Abs(d) < 1e-8f) { if (o < mn || o > mx) return false; continue; }
                float t1 = (mn - o) / d, t2 = (mx - o) / d;
                if (t1 > t2) { var t = t1; t1 = t2; t2 = t; }
                tmin = Math.Max(tmin, t1); tmax = Math.Min(tmax, t2);
                if (tmin > tmax) return false;
            }
            dist = tmin; return true;
        }
    }
}
