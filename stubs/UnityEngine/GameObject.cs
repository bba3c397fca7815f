// Stand-in for UnityEngine.GameObject: component list, activation (drives Awake/OnEnable/OnDisable), tags, Find.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool dontDestroyOnLoad;
        internal bool isPrefab;          // an asset (prefab): no lifecycle calls, not found by Find
        internal bool isPlaceholder;     // a blank stand-in prefab (or its clone): GetComponent<T> adds T on demand
        internal int placeholderDepth;
        internal int sceneHandle;
        bool _active = true;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (var t in components) AddComponent(t);
        }
        internal GameObject(string name, bool prefab, bool rect = false)
        {
            this.name = name; isPrefab = prefab;
            var t = rect ? new RectTransform() : new Transform();
            t.gameObject = this; components.Add(t);
            if (!prefab) EngineHost.Register(this);
        }

        public GameObject gameObject => this;
        public Transform transform => (Transform)components[0];
        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";
        /// <summary>
        /// This is a plain string comparison. Unity reports an error for a tag that is not defined
        /// in the project; here any string just compares equal or unequal.
        /// </summary>
        public bool CompareTag(string tag) => this.tag == tag;
        public bool activeSelf => _active;
        public bool activeInHierarchy => _active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal bool InScene => !isPrefab && !destroyed;
        internal bool LiveActive => InScene && activeInHierarchy;

        internal void SetActiveRaw(bool value) => _active = value;
        public void SetActive(bool value)
        {
            if (_active == value) return;
            bool was = LiveActive; _active = value;
            bool now = LiveActive;
            if (!was && now) EngineHost.ActivateTree(this);
            else if (was && !now) EngineHost.DeactivateTree(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform)) return transform;
            if (componentType == typeof(RectTransform)) return EngineHost.MakeRect(this);
            if (componentType.IsAbstract || componentType.IsInterface || !typeof(Component).IsAssignableFrom(componentType))
            {
                Debug.LogError("AddComponent: '" + componentType.Name + "' is not a concrete component type.");
                return null;
            }
            foreach (RequireComponent rc in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (req != null && !req.IsAbstract && Find(req, false) == null) AddComponent(req);
            if (componentType.IsDefined(typeof(DisallowMultipleComponent), true))
            {
                var existing = Find(componentType, false);
                if (existing != null) return existing;
            }
            var c = (Component)Activator.CreateInstance(componentType, true);
            c.gameObject = this;
            components.Add(c);
            if (isPlaceholder) EngineHost.FillPlaceholderFields(c, placeholderDepth);
            if (LiveActive) EngineHost.Activate(c);
            return c;
        }

        internal Component Find(Type type, bool addOnDemand)
        {
            foreach (var c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            // On a placeholder object, a missing concrete component is created and returned, where
            // Unity's GetComponent would return null. Code that tests the result for null
            // therefore takes the other branch here.
            if (addOnDemand && isPlaceholder && !EngineHost.NotInPrefabs.Contains(type) && !type.IsAbstract && !type.IsInterface && typeof(Component).IsAssignableFrom(type)) return AddComponent(type);
            return null;
        }
        public Component GetComponent(Type type) => Find(type, true);
        public T GetComponent<T>() => (T)(object)Find(typeof(T), true);
        public T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();

        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            var found = GetComponentsInChildren<T>(includeInactive);
            if (found.Length > 0) return found[0];
            return isPlaceholder && (includeInactive || activeInHierarchy) ? (T)(object)Find(typeof(T), true) : default;
        }
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
                if (t.gameObject.activeInHierarchy || t.gameObject.isPrefab) { var c = t.gameObject.Find(typeof(T), false); if (c != null) return (T)(object)c; }
            return default;
        }
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            Collect(this, includeInactive, list);
            return list.ToArray();
        }
        static void Collect<T>(GameObject go, bool inactive, List<T> list)
        {
            if (!inactive && !go.activeSelf) return;
            foreach (var c in go.components) if (!c.destroyed && c is T t) list.Add(t);
            foreach (var ch in go.transform.children.ToArray()) Collect(ch.gameObject, inactive, list);
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            var go = new GameObject(type.ToString());
            go.AddComponent<MeshFilter>().sharedMesh = new Mesh { name = type.ToString() };
            go.AddComponent<MeshRenderer>();
            // Every primitive except Quad and Plane gets a BoxCollider, and those two get none.
            // Unity instead gives Sphere a SphereCollider, Capsule and Cylinder a CapsuleCollider,
            // and Quad and Plane a MeshCollider. The mesh is a new Mesh with only its name set.
            if (type != PrimitiveType.Quad && type != PrimitiveType.Plane) go.AddComponent<BoxCollider>();
            return go;
        }

        public static GameObject Find(string name)
        {
            if (name == null) return null;
            string[] parts = name.Trim('/').Split('/');
            foreach (var go in EngineHost.SceneObjects())
            {
                if (!go.activeInHierarchy || go.name != parts[parts.Length - 1]) continue;
                var t = go.transform; bool ok = true;
                for (int i = parts.Length - 2; i >= 0 && ok; i--) { t = t.parent; ok = t != null && t.name == parts[i]; }
                if (ok && (!name.StartsWith("/") || t.parent == null)) return go;
            }
            return null;
        }
        public static GameObject FindGameObjectWithTag(string tag) => EngineHost.SceneObjects().FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);
        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => EngineHost.SceneObjects().Where(g => g.activeInHierarchy && g.tag == tag).ToArray();

        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool any = false;
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour mb && !c.destroyed) any |= EngineHost.CallByName(mb, methodName, value);
            if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            bool any = false;
            foreach (var mb in GetComponentsInChildren<MonoBehaviour>(false)) any |= EngineHost.CallByName(mb, methodName, parameter);
            if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }
    }
}
