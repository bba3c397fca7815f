// Stand-in for the Unity player loop: the host drives frames; this runs the lifecycle callbacks, coroutines, animators and destroys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    // Host API: Init(persistentDataPath, resourcesRoot); RegisterScene(name, build) then SceneManager.LoadScene(name);
    // Step(dt) / RunFrames(n, dt) run frames; Frame; QuitRequested; ApplicationPause(bool) / ApplicationQuit().
    // Also: Animator.AddState/AddTransition (or RuntimeAnimatorController.Register(path, build) for controllers loaded by path),
    // Input.SetTouches/SetMouse/SetKey, Screen.SetResolution. Prefab settings: <resourcesRoot>/<path>.json {"Component": {"field": value}};
    // NotInPrefabs: component types a blank prefab never makes on demand.
    public static partial class EngineHost
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Animator> animators = new List<Animator>();
        static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methodCache = new Dictionary<(Type, string, int), MethodInfo>();
        static float fixedAccumulator;

        public static int Frame { get; private set; }
        // Set when the game asks the player to quit (Application.Quit).
        public static bool QuitRequested { get; internal set; }

        // Sets where PlayerPrefs and persistentDataPath live and where Resources/AssetBundle files are read from.
        public static void Init(string persistentDataPath, string resourcesRoot)
        {
            Application.persistentDataPathValue = persistentDataPath;
            Resources.root = resourcesRoot;
            System.IO.Directory.CreateDirectory(persistentDataPath);
            PlayerPrefs.Load();
        }

        public static void RegisterScene(string name, Action build) => SceneManagement.SceneManager.builders[name] = build;

        public static void RunFrames(int n, float dt) { for (int i = 0; i < n; i++) Step(dt); }

        // One frame of the player loop.
        public static void Step(float deltaTime)
        {
            Frame++;
            Time.Advance(deltaTime);
            SceneManagement.SceneManager.ProcessPending();
            RunStarts();
            fixedAccumulator += deltaTime;
            // At most five FixedUpdate steps run in one frame, and any leftover above one fixed
            // step is then dropped. Unity instead limits catch-up through Time.maximumDeltaTime,
            // so a long frame can give a different number of FixedUpdate calls here. Example: with
            // fixedDeltaTime 0.02 and a 0.15 frame, five steps use 0.10, and the remaining 0.05 is
            // then discarded.
            for (int n = 0; fixedAccumulator >= Time.fixedDeltaTime && n < 5; n++)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                foreach (var mb in Live()) Call(mb, "FixedUpdate");
                ResumeCoroutines(Coroutine.Phase.FixedUpdate);
            }
            if (fixedAccumulator > Time.fixedDeltaTime) fixedAccumulator = 0;
            foreach (var mb in Live()) Call(mb, "Update");
            ResumeCoroutines(Coroutine.Phase.Update);
            foreach (var a in animators.ToArray()) if (a.isActiveAndEnabled) a.Tick(deltaTime);
            foreach (var mb in Live()) Call(mb, "LateUpdate");
            ResumeCoroutines(Coroutine.Phase.EndOfFrame);
            ProcessDestroys();
        }

        // Raised by the Application stand-in; the host may call these for pause/quit.
        public static void ApplicationPause(bool paused) => Broadcast("OnApplicationPause", paused);
        /// <summary>
        /// Only OnApplicationQuit is sent. No objects are torn down, so no OnDisable or OnDestroy
        /// follows, as it does in Unity when the player quits.
        /// </summary>
        public static void ApplicationQuit() => Broadcast("OnApplicationQuit");
        internal static void Broadcast(string callback, params object[] args) { foreach (var mb in behaviours.ToArray()) if (!mb.destroyed) Call(mb, callback, args); }

        static IEnumerable<MonoBehaviour> Live()
        {
            foreach (var mb in behaviours.ToArray()) if (mb.started && !mb.destroyed && mb.isActiveAndEnabled) yield return mb;
        }

        static void RunStarts()
        {
            while (pendingStart.Count > 0)
            {
                var batch = pendingStart.ToArray(); pendingStart.Clear();
                foreach (var mb in batch)
                {
                    if (mb.started || mb.destroyed || !mb.isActiveAndEnabled) continue;
                    mb.started = true;
                    if (Call(mb, "Start") is IEnumerator e) mb.StartCoroutine(e);
                }
            }
        }

        static void ResumeCoroutines(Coroutine.Phase phase)
        {
            foreach (var c in coroutines.ToArray()) if (c.Ready(phase)) c.Step();
            coroutines.RemoveAll(c => c.done);
        }

        // ---- objects ----
        internal static void Register(GameObject go) { go.sceneHandle = SceneManagement.SceneManager.activeHandle; objects.Add(go); }
        internal static IEnumerable<GameObject> SceneObjects() => objects.Where(o => !o.destroyed).ToArray();
        /// <summary>
        /// Counts the roots of all loaded scenes and DontDestroyOnLoad objects as one list, whereas
        /// Unity gives a root's sibling index within its own scene.
        /// </summary>
        internal static int RootIndex(Transform t) => objects.Where(o => !o.destroyed && o.transform.parent == null).ToList().IndexOf(t.gameObject);

        internal static void SetPrefab(GameObject go, bool prefab)
        {
            if (go.isPrefab != prefab) { go.isPrefab = prefab; if (prefab) objects.Remove(go); else Register(go); }
            foreach (var c in go.transform.children) SetPrefab(c.gameObject, prefab);
        }

        internal static RectTransform MakeRect(GameObject go)
        {
            if (go.transform is RectTransform r) return r;
            var old = go.transform;
            var rt = new RectTransform { gameObject = go };
            rt.CopyFrom(old);
            rt._parent = old._parent;
            if (old._parent != null) old._parent.children[old._parent.children.IndexOf(old)] = rt;
            foreach (var ch in old.children) { ch._parent = rt; rt.children.Add(ch); }
            go.components[0] = rt;
            old.destroyed = true;
            return rt;
        }

        // ---- lifecycle ----
        internal static void ActivateTree(GameObject go)
        {
            if (!go.LiveActive) return;
            foreach (var c in go.components.ToArray()) if (!c.destroyed && go.LiveActive) Activate(c);
            foreach (var ch in go.transform.children.ToArray()) if (ch.gameObject.activeSelf && go.LiveActive) ActivateTree(ch.gameObject);
        }

        internal static void DeactivateTree(GameObject go)
        {
            foreach (var c in go.components.ToArray())
            {
                if (c is Behaviour b) Disable(b);
                if (c is MonoBehaviour mb) mb.StopAllCoroutines();
            }
            foreach (var ch in go.transform.children.ToArray()) if (ch.gameObject.activeSelf) DeactivateTree(ch.gameObject);
        }

        internal static void Activate(Component c)
        {
            if (!c.awoken)
            {
                c.awoken = true;
                if (c is MonoBehaviour mb) { behaviours.Add(mb); Call(mb, "Awake"); }
                else if (c is Animator a) animators.Add(a);
            }
            if (c is Behaviour b && b.enabled && !b.enableCalled && !c.destroyed && c.gameObject.LiveActive) Enable(b);
        }

        internal static void Enable(Behaviour b)
        {
            if (b.enableCalled) return;
            b.enableCalled = true;
            if (b is MonoBehaviour mb)
            {
                if (!mb.started && !pendingStart.Contains(mb)) pendingStart.Add(mb);
                Call(mb, "OnEnable");
            }
        }

        internal static void Disable(Behaviour b)
        {
            if (!b.enableCalled) return;
            b.enableCalled = false;
            if (b is MonoBehaviour mb) Call(mb, "OnDisable");
            else if (b is Animator a) a.Rewind();
        }

        internal static void QueueDestroy(Object obj, float delay = 0) => pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));

        static void ProcessDestroys()
        {
            var due = pendingDestroy.Where(p => p.Value <= Time.time).ToArray();
            pendingDestroy.RemoveAll(p => p.Value <= Time.time);
            foreach (var p in due) DestroyNow(p.Key);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            switch (obj)
            {
                case GameObject go:
                    if (go.LiveActive) DeactivateTree(go);
                    DestroyTree(go);
                    go.transform._parent?.children.Remove(go.transform);
                    go.transform._parent = null;
                    break;
                case Transform t:
                    Debug.LogError("Destroying the Transform component is not allowed; destroy the GameObject instead.");
                    break;
                case Component c:
                    if (c is Behaviour b) Disable(b);
                    DestroyComponent(c);
                    c.gameObject.components.Remove(c);
                    break;
                case ScriptableObject so:
                    so.destroyed = true;
                    CallAny(so, "OnDisable"); CallAny(so, "OnDestroy");
                    break;
                default:
                    obj.destroyed = true;
                    break;
            }
        }

        static void DestroyTree(GameObject go)
        {
            foreach (var c in go.components.ToArray()) DestroyComponent(c);
            foreach (var ch in go.transform.children.ToArray()) DestroyTree(ch.gameObject);
            go.destroyed = true;
            objects.Remove(go);
        }

        static void DestroyComponent(Component c)
        {
            if (c.destroyed) return;
            if (c is MonoBehaviour mb)
            {
                mb.StopAllCoroutines();
                if (mb.awoken) Call(mb, "OnDestroy");
                behaviours.Remove(mb);
                pendingStart.Remove(mb);
            }
            c.OnDestroyedInternal();
            if (c is Animator a) animators.Remove(a);
            c.destroyed = true;
        }

        // ---- scenes ----
        internal static void UnloadScene(bool all, int handle)
        {
            foreach (var go in objects.ToArray())
                if (!go.destroyed && go.transform.parent == null && (all ? !go.dontDestroyOnLoad : go.sceneHandle == handle)) DestroyNow(go);
        }

        // ---- reflection calls ----
        internal static MethodInfo FindMethod(Type type, string name, int argc)
        {
            var key = (type, name, argc);
            lock (methodCache)
            {
                if (methodCache.TryGetValue(key, out var m)) return m;
                for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                {
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                         .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == argc && !x.IsGenericMethodDefinition);
                    if (m != null) break;
                }
                methodCache[key] = m;
                return m;
            }
        }

        internal static object Call(Object target, string name, params object[] args) => CallAny(target, name, args);

        static object CallAny(object target, string name, params object[] args)
        {
            var m = FindMethod(target.GetType(), name, args?.Length ?? 0);
            if (m == null) return null;
            try { return m.Invoke(target, args != null && args.Length > 0 ? args : null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (Exception e) { Debug.LogException(e); }
            return null;
        }

        internal static bool CallByName(MonoBehaviour mb, string name, object value)
        {
            var m = FindMethod(mb.GetType(), name, value == null ? 0 : 1) ?? (value == null ? FindMethod(mb.GetType(), name, 1) : null);
            if (m == null) return false;
            object[] args = m.GetParameters().Length == 0 ? null : new[] { value };
            try { m.Invoke(mb, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            return true;
        }
    }
}
