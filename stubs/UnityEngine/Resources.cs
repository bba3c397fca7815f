// Stand-in for Unity's Resources, AssetBundle, AsyncOperation and WWW: assets are plain files under the host's resources folder;
// prefabs are blank placeholder objects (optionally with <path>.json settings: component type name -> field values).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal Func<bool> doneWhen;
        internal bool completed;
        public bool isDone => completed || (doneWhen != null && doneWhen());
        /// <summary>
        /// Progress jumps straight from 0 to 1 here, whereas Unity reports values in between while
        /// an operation runs.
        /// </summary>
        public float progress => isDone ? 1 : 0;
        /// <summary>
        /// Setting this to false holds nothing back here, whereas in Unity it stops a scene load
        /// short of done until it is set to true again.
        /// </summary>
        public bool allowSceneActivation { get; set; } = true;
        public int priority { get; set; }
    }
    public class ResourceRequest : AsyncOperation { internal Object _asset; public Object asset => _asset; }
    public class AssetBundleRequest : AsyncOperation { internal Object _asset; public Object asset => _asset; }
    public class AssetBundleCreateRequest : AsyncOperation { internal AssetBundle _bundle; public AssetBundle assetBundle => _bundle; }

    public static class Resources
    {
        internal static string root;
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path, Type type) => LoadFrom(root, path, type);

        public static ResourceRequest LoadAsync(string path) => LoadAsync(path, typeof(Object));
        public static ResourceRequest LoadAsync<T>(string path) where T : Object => LoadAsync(path, typeof(T));
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            var r = new ResourceRequest();
            int frame = EngineHost.Frame;
            r.doneWhen = () => EngineHost.Frame > frame;
            // The asset is loaded at once, before the request is returned, and isDone only turns
            // true on a later frame, whereas Unity loads in the background.
            r._asset = Load(path, type);
            return r;
        }

        public static AsyncOperation UnloadUnusedAssets() { lock (cache) cache.Clear(); return new AsyncOperation { completed = true }; }

        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            var all = new List<Object>();
            foreach (var go in EngineHost.SceneObjects()) { all.Add(go); all.AddRange(go.components); }
            lock (cache) foreach (var o in cache.Values)
            {
                all.Add(o);
                if (o is GameObject pg) foreach (var c in pg.GetComponentsInChildren<Component>(true)) { all.Add(c); all.Add(c.gameObject); }
            }
            return all.Where(o => o && type.IsInstanceOfType(o)).Distinct().ToArray();
        }

        internal static string FindFile(string dir, string path, params string[] exts)
        {
            if (dir == null || path == null) return null;
            foreach (var e in exts) { var f = Path.Combine(dir, path + e); if (File.Exists(f)) return f; }
            return null;
        }

        // Loads text/bytes as TextAsset, or builds the placeholder object of the wanted type.
        internal static Object LoadFrom(string dir, string path, Type type)
        {
            if (!typeof(Object).IsAssignableFrom(type)) return null;
            string key = dir + "|" + path + "|" + type.FullName;
            lock (cache) if (cache.TryGetValue(key, out var hit) && hit) return hit;
            Object result = null;
            string name = Path.GetFileName(path);
            if (type == typeof(TextAsset) || type == typeof(Object))
            {
                var f = FindFile(dir, path, ".txt", ".bytes", ".json", ".xml", ".csv");
                if (f != null && (type == typeof(TextAsset) || !f.EndsWith(".json"))) result = new TextAsset(File.ReadAllBytes(f), name);
                else if (type == typeof(TextAsset)) return null;
            }
            if (result == null)
            {
                if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
                {
                    // A path with no file still yields a placeholder object here, where Unity's
                    // Resources.Load returns null.
                    var go = EngineHost.NewPlaceholder(name, 0);
                    var settings = FindFile(dir, path, ".json");
                    if (settings != null) JsonFields.ApplyPrefab(go, File.ReadAllText(settings));
                    result = type == typeof(Object) || type == typeof(GameObject) ? go : (Object)go.GetComponent(type);
                }
                else if (type == typeof(RuntimeAnimatorController)) result = RuntimeAnimatorController.Build(path);
                else if (typeof(ScriptableObject).IsAssignableFrom(type))
                {
                    var so = ScriptableObject.CreateInstance(type);
                    so.name = name;
                    var settings = FindFile(dir, path, ".json");
                    if (settings != null) JsonFields.Apply(so, File.ReadAllText(settings));
                    result = so;
                }
                else result = EngineHost.BlankOf(type, name, null, 0);
            }
            if (result != null) lock (cache) cache[key] = result;
            return result;
        }
    }

    public struct Hash128
    {
        readonly ulong a, b;
        public Hash128(ulong a, ulong b) { this.a = a; this.b = b; }
        public bool isValid => a != 0 || b != 0;
        public override string ToString() => a.ToString("x16") + b.ToString("x16");
        public static Hash128 Parse(string s) => s == null || s.Length < 32 ? new Hash128() : new Hash128(Convert.ToUInt64(s.Substring(0, 16), 16), Convert.ToUInt64(s.Substring(16, 16), 16));
    }

    // A bundle is a folder of plain asset files; its assets load like Resources.
    public class AssetBundle : Object
    {
        internal string folder;
        public static AssetBundle LoadFromFile(string path) => Directory.Exists(path) ? new AssetBundle { folder = path, name = Path.GetFileName(path) } : null;
        public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));
        public T LoadAsset<T>(string name) where T : Object => LoadAsset(name, typeof(T)) as T;
        public Object LoadAsset(string name, Type type) => destroyed ? null : Resources.LoadFrom(folder, name, type);
        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            int frame = EngineHost.Frame;
            return new AssetBundleRequest { _asset = LoadAsset(name, type), doneWhen = () => EngineHost.Frame > frame };
        }
        public string[] GetAllAssetNames() => Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(f => f.Substring(folder.Length + 1)).ToArray();
        /// <summary>
        /// The argument is ignored and objects already loaded stay alive, whereas Unity destroys
        /// them when it is true.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) => destroyed = true;
    }
    public class AssetBundleManifest : Object { }

    // Real HTTP for http(s) URLs; file:// and plain paths read the file (or bundle folder).
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient http = new HttpClient();
        readonly Task<byte[]> task;
        readonly string url;
        AssetBundle bundle;
        public WWW(string url)
        {
            this.url = url;
            if (url.StartsWith("http://") || url.StartsWith("https://")) task = http.GetByteArrayAsync(url);
            else
            {
                string p = url.StartsWith("file://") ? url.Substring(7) : url;
                task = Directory.Exists(p) ? Task.FromResult(new byte[0]) : Task.Run(() => File.ReadAllBytes(p));
            }
        }
        /// <summary>
        /// Version, hash and crc are ignored and nothing is cached, so every call reads or
        /// downloads again, while Unity keeps a versioned cache.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) => new WWW(url);
        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) => new WWW(url);
        public static WWW LoadFromCacheOrDownload(string url, Hash128 hash) => new WWW(url);
        public static WWW LoadFromCacheOrDownload(string url, Hash128 hash, uint crc) => new WWW(url);

        public override bool keepWaiting => !task.IsCompleted;
        public bool isDone => task.IsCompleted;
        public string error => task.IsFaulted ? (task.Exception.InnerException ?? task.Exception).Message : task.IsCanceled ? "canceled" : null;
        public byte[] bytes => task.IsCompleted && !task.IsFaulted && !task.IsCanceled ? task.Result : new byte[0];
        public string text => System.Text.Encoding.UTF8.GetString(bytes);
        public AssetBundle assetBundle
        {
            get
            {
                if (bundle != null || !isDone || error != null) return bundle;
                string p = url.StartsWith("file://") ? url.Substring(7) : url;
                return bundle = AssetBundle.LoadFromFile(p);
            }
        }
        /// <summary>
        /// This does nothing here, whereas Unity's Dispose aborts a running download and frees its
        /// data.
        /// </summary>
        public void Dispose() { }
    }
}
