// Stand-in for UnityEngine.SceneManagement: scenes are built in code by builders the host registers by name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        internal readonly int handle;
        internal Scene(int handle) { this.handle = handle; }
        public string name => SceneManager.names.TryGetValue(handle, out var n) ? n : null;
        public bool isLoaded => SceneManager.names.ContainsKey(handle);
        public bool IsValid() => handle != 0;
    }

    public class SceneManager
    {
        internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static readonly Dictionary<int, string> names = new Dictionary<int, string>();
        internal static int activeHandle;
        static int nextHandle;
        static readonly List<KeyValuePair<string, LoadSceneMode>> pending = new List<KeyValuePair<string, LoadSceneMode>>();
        static readonly List<AsyncOperation> pendingOps = new List<AsyncOperation>();

        public static Scene GetActiveScene() => new Scene(activeHandle);

        // As in Unity, the load happens at the start of the next frame.
        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);
        public static void LoadScene(string sceneName, LoadSceneMode mode) => LoadSceneAsync(sceneName, mode);
        public static AsyncOperation LoadSceneAsync(string sceneName) => LoadSceneAsync(sceneName, LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            if (!builders.ContainsKey(sceneName))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings (no builder registered).");
                return null;
            }
            var op = new AsyncOperation();
            pending.Add(new KeyValuePair<string, LoadSceneMode>(sceneName, mode));
            pendingOps.Add(op);
            return op;
        }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => LoadSceneAsync(sceneBuildIndex, LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
        {
            // The build index is the name's position among the registered builders, unlike Unity,
            // which uses build-settings order.
            var name = builders.Keys.ElementAtOrDefault(sceneBuildIndex);
            if (name == null) { Debug.LogError("Scene with build index " + sceneBuildIndex + " couldn't be loaded."); return null; }
            return LoadSceneAsync(name, mode);
        }

        internal static void ProcessPending()
        {
            while (pending.Count > 0)
            {
                var (load, op) = (pending[0], pendingOps[0]);
                pending.RemoveAt(0); pendingOps.RemoveAt(0);
                int handle = ++nextHandle;
                if (load.Value == LoadSceneMode.Single) { EngineHost.UnloadScene(true, 0); names.Clear(); }
                names[handle] = load.Key;
                int previous = activeHandle;
                activeHandle = handle;
                try { builders[load.Key](); }
                catch (Exception e) { Debug.LogException(e); }
                // An additive scene is the active scene while its builder runs, unlike Unity,
                // where additive loading never changes the active scene; if no scene was active
                // before, it stays active.
                if (load.Value == LoadSceneMode.Additive && previous != 0) activeHandle = previous;
                op.completed = true;
                EngineHost.Broadcast("OnLevelWasLoaded", builders.Keys.ToList().IndexOf(load.Key));
            }
        }
    }
}
