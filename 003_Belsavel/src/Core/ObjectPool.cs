/*
 * Stores deactivated GameObjects in one stack per string key, parented under the pool's own
 * transform. AddObject pushes onto a key's stack and refuses once the stack holds its limit.
 * InstantiateObject pops until it finds an object that still exists, then detaches and reactivates
 * it. Trim and Clear destroy what is stored. Entries destroyed while pooled stay in a stack until
 * popped, so ObjectCount counts only live objects while the limit check in AddObject counts every
 * entry.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
    /// <summary>
    /// Keeps inactive GameObjects under string keys for reuse. Pooled objects are parented to the
    /// pool; taking one out activates it again. Each key holds at most the limit given when adding.
    /// </summary>
    public class ObjectPool : Singleton<ObjectPool>, IObjectPool
    {
        /// <summary>
        /// Limit applied by the two-argument AddObject.
        /// </summary>
        public const int kDefaultLimit = 10;

        private readonly Dictionary<string, Stack<GameObject>> _pools = new Dictionary<string, Stack<GameObject>>();

        public GameObject InstantiateObject(string poolKey)
        {
            Stack<GameObject> pool;
            if (poolKey == null || !_pools.TryGetValue(poolKey, out pool))
            {
                return null;
            }
            while (pool.Count > 0)
            {
                var pooled = pool.Pop();
                // An object destroyed while pooled compares equal to null through Unity's
                // overloaded ==, so it is dropped and the next one is tried.
                if (pooled == null)
                {
                    continue;
                }
                // With worldPositionStays false, the local position, rotation and scale kept while
                // pooled become its world values.
                pooled.transform.SetParent(null, false);
                pooled.SetActive(true);
                return pooled;
            }
            return null;
        }

        public GameObject InstantiateOnObject(GameObject parent, string poolKey)
        {
            var pooled = InstantiateObject(poolKey);
            if (pooled != null && parent != null)
            {
                pooled.transform.SetParent(parent.transform, false);
            }
            return pooled;
        }

        public bool AddObject(GameObject gameObject, string poolKey)
        {
            return AddObject(gameObject, poolKey, kDefaultLimit);
        }

        /// <summary>
        /// False when the key is full (or the object is gone); the caller then keeps or destroys it.
        /// </summary>
        public bool AddObject(GameObject gameObject, string poolKey, int limit)
        {
            if (gameObject == null || poolKey == null)
            {
                return false;
            }
            Stack<GameObject> pool;
            if (!_pools.TryGetValue(poolKey, out pool))
            {
                pool = new Stack<GameObject>();
                _pools[poolKey] = pool;
            }
            // Adding an object already stored under this key reports success without pushing a
            // second copy.
            if (pool.Contains(gameObject))
            {
                return true;
            }
            // Destroyed entries count toward the limit here. A limit of 0 or less pools nothing
            // and always returns false for new objects.
            if (pool.Count >= limit)
            {
                return false;
            }
            gameObject.SetActive(false);
            gameObject.transform.SetParent(transform, false);
            pool.Push(gameObject);
            return true;
        }

        /// <summary>
        /// Runs synchronously and gives the same result as AddObject.
        /// </summary>
        public bool AddObjectAsync(GameObject gameObject, string poolKey, int limit)
        {
            return AddObject(gameObject, poolKey, limit);
        }

        public bool HasObject(string poolKey)
        {
            return ObjectCount(poolKey) > 0;
        }

        public int ObjectCount(string poolKey)
        {
            Stack<GameObject> pool;
            if (poolKey == null || !_pools.TryGetValue(poolKey, out pool))
            {
                return 0;
            }
            int count = 0;
            foreach (var pooled in pool)
            {
                if (pooled != null)
                {
                    count++;
                }
            }
            return count;
        }

        public void Trim(string poolKey, int newLimit)
        {
            Stack<GameObject> pool;
            if (poolKey == null || !_pools.TryGetValue(poolKey, out pool))
            {
                return;
            }
            // A negative limit is treated as 0, which empties the stack. For example, with 5
            // stored and newLimit 2, the top 3 are popped and destroyed.
            while (pool.Count > Mathf.Max(0, newLimit))
            {
                var pooled = pool.Pop();
                if (pooled != null)
                {
                    Destroy(pooled);
                }
            }
        }

        public void Clear()
        {
            foreach (var pool in _pools.Values)
            {
                foreach (var pooled in pool)
                {
                    if (pooled != null)
                    {
                        Destroy(pooled);
                    }
                }
            }
            // Removing every key means later adds start with fresh stacks.
            _pools.Clear();
        }

        /// <summary>
        /// With includeFactoryPools the keyed pools made by ObjectPoolFactory are emptied as well.
        /// </summary>
        public void Clear(bool includeFactoryPools)
        {
            Clear();
            if (includeFactoryPools)
            {
                ObjectPoolFactory.ClearKeyedPools();
            }
        }
    }
}
