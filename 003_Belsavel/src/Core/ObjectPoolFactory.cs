using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
    /// <summary>
    /// The empty key names the shared ObjectPool; any other key gets a pool of its own, made on
    /// first use and kept across scene loads.
    /// </summary>
    public static class ObjectPoolFactory
    {
        private static readonly Dictionary<string, ObjectPool> _keyedPools = new Dictionary<string, ObjectPool>();

        public static IObjectPool GetObjectPool(string key)
        {
            // The shared pool is resolved first, so its scene lookup never picks a keyed pool.
            var shared = ObjectPool.Instance;
            if (string.IsNullOrEmpty(key))
            {
                return shared;
            }
            ObjectPool pool;
            if (!_keyedPools.TryGetValue(key, out pool) || pool == null)
            {
                var poolObject = new GameObject("ObjectPool_" + key);
                Object.DontDestroyOnLoad(poolObject);
                pool = poolObject.AddComponent<ObjectPool>();
                _keyedPools[key] = pool;
            }
            return pool;
        }

        public static void ClearKeyedPools()
        {
            foreach (var pool in _keyedPools.Values)
            {
                if (pool != null)
                {
                    pool.Clear();
                }
            }
        }
    }
}
