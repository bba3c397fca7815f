/*
 * Immutable bundle of all arguments for one queued prefab load, passed to
 * PrefabLoaderWorker.Configure.
 */
using UnityEngine;

namespace Belsavel.Core
{
    /// <summary>
    /// A struct, so each holder gets its own copy; the delegates and objects inside are shared
    /// references.
    /// </summary>
    public struct PrefabLoaderItem
    {
        public PrefabLoaderItem(PrefabGCManager gcManager, GameObject parentObject, string prefabName, GameObject fallbackPrefab, System.Action<GameObject> callback, System.Action failedCallback, PrefabObjectPoolingConfig poolConfig, bool worldPositionStays)
        {
            GCManager = gcManager;
            Parent = parentObject;
            PrefabName = prefabName;
            FallbackPrefab = fallbackPrefab;
            Callback = callback;
            FailedCallback = failedCallback;
            PoolConfig = poolConfig;
            WorldPositionStays = worldPositionStays;
        }

        public PrefabGCManager GCManager { get; private set; }
        public GameObject Parent { get; private set; }
        public string PrefabName { get; private set; }
        public GameObject FallbackPrefab { get; private set; }
        public System.Action<GameObject> Callback { get; private set; }
        public System.Action FailedCallback { get; private set; }
        public PrefabObjectPoolingConfig PoolConfig { get; private set; }
        public bool WorldPositionStays { get; private set; }
    }
}
