/*
 * Lazily created singleton that finds a sprite by name inside packed sprite prefabs. Its map of
 * sprite name to prefab name comes from a PackedSpriteData resource, read once. When a sprite is
 * asked for, the owning prefab is instantiated on demand and cached with a last-used time.
 * RemoveExpiredReferenceSets destroys instances that have not been used for longer than a
 * threshold.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;

using Belsavel.Core.PackedSprite;

namespace Belsavel.Core
{
    public class PackedSpriteCodex
    {
        private static PackedSpriteCodex _instance;
        public static PackedSpriteCodex Instance { get { if (_instance == null) { _instance = new PackedSpriteCodex(); } return _instance; } }

        private const string kCodexResourcesRelativePrefabPath = "Prefabs/CodexPrefabs/PackedSpriteCodex";
        private Dictionary<string, string> _spriteMap = new Dictionary<string, string>();
        private Dictionary<string, ReferenceSet> _referenceMap = new Dictionary<string, ReferenceSet>();
        public Transform SpriteParentTransform { get; set; }

        private List<string> _keysToRemove = new List<string>();

        private PackedSpriteCodex()
        {

            // A missing resource or keys and values of unequal length leave the map empty, so
            // every lookup returns null.
            var json = Resources.Load<PackedSpriteData>(kCodexResourcesRelativePrefabPath);
            if (json == null)
                return;

            if (json.keys.Length != json.values.Length)
                return;

            for (int i = 0; i < json.keys.Length; ++i)
            {
                // Keys must be unique, since Dictionary.Add throws on a repeat.
                _spriteMap.Add(json.keys[i], json.values[i]);
            }

            if (_spriteMap.Count == 0)
                return;
        }

        /// <summary>
        /// One instantiated reference prefab plus the time it was last used; reading Reference
        /// refreshes that time, so each lookup keeps it alive.
        /// </summary>
        private class ReferenceSet
        {
            private long _startTime;
            private PackedSpriteReference _reference;

            public ReferenceSet(PackedSpriteReference inputRef)
            {
                _reference = inputRef;
                _startTime = TimeUtils.Now;
            }

            public PackedSpriteReference Reference
            {
                get
                {
                    _startTime = TimeUtils.Now;
                    return _reference;
                }
            }

            public bool IsExpired(float threshold)
            {
                // Example: last used at 100, now 160, threshold 50 gives 60 > 50, so it has
                // expired.
                return (TimeUtils.Now - _startTime) > threshold;
            }
        }

        public bool RemoveExpiredReferenceSets(float thresholdTime)
        {
            bool didRemove = false;

            foreach (var set in _referenceMap)
            {
                if (set.Value.IsExpired(thresholdTime))
                {
                    // Keys are collected first and removed after the loop because the map can't be
                    // changed while it is being enumerated.
                    _keysToRemove.Add(set.Key);

                    if (set.Value.Reference != null)
                    {
                        var go = set.Value.Reference.gameObject;
                        if (go != null)
                            UnityEngine.Object.Destroy(go);
                    }

                    didRemove = true;
                }
            }

            foreach (var key in _keysToRemove)
            {
                _referenceMap.Remove(key);
            }

            _keysToRemove.Clear();

            return didRemove;
        }

        public Sprite GetPackedSpriteReferenceIfAvailable(string spriteName)
        {
            // The extension is stripped, so "ui/sword.png" is looked up as "sword" both in the map
            // and inside the prefab.
            var spriteNameWithoutExtension = Path.GetFileNameWithoutExtension(spriteName);

            string prefab = null;
            _spriteMap.TryGetValue(spriteNameWithoutExtension, out prefab);

            if (prefab == null)
                return null;

            ReferenceSet instance = null;
            _referenceMap.TryGetValue(prefab, out instance);

            if (instance == null)
            {
                // The first request for a prefab instantiates it; later requests reuse the cached
                // set until it expires.
                instance = LoadReferencePrefab(prefab);
            }

            if (instance == null)
                return null;

            return instance.Reference.GetPackedSpriteReference(spriteNameWithoutExtension);
        }

        private ReferenceSet LoadReferencePrefab(string prefabName)
        {
            // The shared pool is tried first; only when it yields nothing is the prefab loaded
            // through AssetManager and instantiated.
            var sharedPool = ObjectPoolFactory.GetObjectPool(string.Empty);
            var go = sharedPool.InstantiateObject(prefabName);
            if (go == null)
            {
                var prefabAssetName = prefabName + ".prefab";
                var request = AssetManager.Instance.LoadAsset(prefabAssetName, null, false);

                if (!string.IsNullOrEmpty(request.Error))
                {
                    return null;
                }

                var prefab = request.Asset<GameObject>();
                if (prefab == null)
                    return null;

                go = GameObject.Instantiate(prefab);
            }

            if (SpriteParentTransform != null)
            {
                go.transform.SetParent(SpriteParentTransform);
            }

            var spriteReference = go.GetComponent<PackedSpriteReference>();
            // A prefab without a PackedSpriteReference is destroyed and not cached, so the next
            // request tries to load it again.
            if (spriteReference == null)
            {
                CrashReporterController.Instance.LeaveBreadcrumb(string.Format("Invalid reference loade for {0}", prefabName));
                UnityEngine.Object.Destroy(go);
                return null;
            }

            var set = new ReferenceSet(spriteReference);
            _referenceMap[prefabName] = set;

            return set;
        }
    }
}
