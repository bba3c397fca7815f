/*
 * Unloads prefab assets once every instance made from them has been destroyed. Track records
 * instances per asset name. When automated, one coroutine visits a single asset per fixed update
 * in round robin, and a second calls Resources.UnloadUnusedAssets every five seconds if any asset
 * was unloaded since its last run. GarbageCollect does a full pass at once. The constructor starts
 * no coroutines, so InitializeCoroutines or the isAutomated setter must be called first.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using UnityEngine;

namespace Belsavel.Core
{
    public class PrefabGCManager
    {
        private const int kUnloadPeriod = 5;

        /// <summary>
        /// Keeps every instance made from one asset; Unity's overloaded null check tells when all
        /// of them have been destroyed.
        /// </summary>
        class GCPrefabInstanceHandler
        {
            private HashSet<GameObject> _list;
            private string _assetKey;

            public GCPrefabInstanceHandler(string assetName)
            {
                _list = new HashSet<GameObject>();
                _assetKey = assetName;
            }

            bool CanCollect()
            {
                // An asset with no tracked instances is never collected.
                if (_list.Count == 0)
                    return false;

                var it = _list.GetEnumerator();
                while (it.MoveNext())
                {
                    var instance = it.Current;
                    if (instance != null)
                        return false;
                }

                return true;
            }

            public void AddInstance(GameObject instance)
            {
                _list.Add(instance);
            }

            public bool Collect()
            {
                if (!CanCollect())
                    return false;

                var assetName = _assetKey + ".prefab";
                var assetKey = AssetManager.Instance.LODRegistry.GetAssetKey(assetName);
                var assetLoader = AssetManager.Instance.AssetLoaderNameFromAssetKey(assetKey);

                // With no loader for the key, this returns true without unloading or clearing the
                // list.
                if (assetLoader == null)
                    return true;

                if (AssetManager.Instance.UnloadAsset(assetName))
                {
                    CrashReporterController.Instance.LeaveBreadcrumb(string.Format("PrefabGCManager#Collect: {0}", assetName));

                    // The list is cleared after a successful unload, so the asset is not collected
                    // again until new instances are tracked.
                    _list.Clear();

                    return true;
                }

                return false;
            }
        }

        private bool _isAutomated;
        /// <summary>
        /// Indexed both by asset name and by position; entries are added but never removed here, so
        /// the round-robin index stays in range.
        /// </summary>
        private OrderedDictionary<string, GCPrefabInstanceHandler> _assetDictionary;
        private int _currentKeyListIndex;
        private CoroutineHelper _updateRoutine;
        private CoroutineHelper _unloadRoutine;
        private bool _shouldUnloadAssets;

        public PrefabGCManager()
        {
            _assetDictionary = new OrderedDictionary<string, GCPrefabInstanceHandler>();
            _currentKeyListIndex = 0;
            _shouldUnloadAssets = false;
            _isAutomated = true;
        }

        public bool isAutomated
        {
            get
            {
                return _isAutomated;
            }
            set
            {
                // Only a real change restarts the coroutines; switching to false stops them, and
                // StartCoroutines then starts nothing.
                if (_isAutomated != value)
                {
                    _isAutomated = value;
                    InitializeCoroutines();
                }
            }
        }

        public void InitializeCoroutines()
        {
            // Stopping first ensures no more than one pair of loops runs.
            StopCoroutines();
            StartCoroutines();
        }

        public void Track(string assetName, GameObject gameObject)
        {
            if (!_assetDictionary.ContainsKey(assetName))
            {
                _assetDictionary[assetName] = new GCPrefabInstanceHandler(assetName);
            }

            _assetDictionary[assetName].AddInstance(gameObject);
        }

        public void GarbageCollect()
        {
            if (_assetDictionary.Count == 0)
                return;

            CrashReporterController.Instance.LeaveBreadcrumb(string.Format("PrefabGCManager#GarbageCollect: {0}", _assetDictionary.Count));

            for (int i = 0; i < _assetDictionary.Count; ++i)
            {
                GCPrefabInstanceHandler instanceHandler = _assetDictionary[i];
                instanceHandler.Collect();
            }

            // A single unload follows the whole pass, whatever the result of each Collect.
            Resources.UnloadUnusedAssets();
        }

        private void StartCoroutines()
        {
            // Both the "PrefabGC" feature flag and automation must be on.
            if (!AppVersions.Instance.SupportsFeature("PrefabGC") || !isAutomated)
                return;

            _updateRoutine = CoroutineHelper.StartCoroutine(UpdateLoop());
            _unloadRoutine = CoroutineHelper.StartCoroutine(UnloadLoop());
        }

        private void StopCoroutines()
        {
            if (_updateRoutine != null && _updateRoutine.IsRunning())
            {
                _updateRoutine.Stop();
            }
            if (_unloadRoutine != null && _unloadRoutine.IsRunning())
            {
                _unloadRoutine.Stop();
            }
        }

        private IEnumerator UpdateLoop()
        {
            while (true)
            {
                yield return CoroutineHelper.WaitForFixedUpdate;

                // The wrap is done before the empty check. Example: with 3 assets the index runs
                // 0, 1, 2, then back to 0.
                if (_currentKeyListIndex >= _assetDictionary.Count)
                    _currentKeyListIndex = 0;

                if (_assetDictionary.Count == 0)
                    continue;

                var instanceHandler = _assetDictionary[_currentKeyListIndex];
                if (instanceHandler.Collect())
                    _shouldUnloadAssets = true;

                ++_currentKeyListIndex;
            }
        }

        private IEnumerator UnloadLoop()
        {
            while (true)
            {
                yield return new WaitForSeconds(kUnloadPeriod);

                // Batching here limits UnloadUnusedAssets to at most one call per period, however
                // many assets were collected.
                if (_shouldUnloadAssets)
                {
                    Resources.UnloadUnusedAssets();
                    _shouldUnloadAssets = false;
                }
            }
        }
    }
}
