using UnityEngine;

namespace Belsavel.Core.Utils
{
    /// <summary>
    /// Empty holder GameObjects, reused through the shared object pool.
    /// </summary>
    public static class GameObjectUtil
    {
        /// <summary>
        /// Every pooled holder is stored and fetched under this one key; the limit caps how many
        /// wait in the pool.
        /// </summary>
        private const string kPoolKey = "GameObjectUtil.EmptyGameObject";
        private const int kPoolLimit = 200;

        public static GameObject GetGameObject()
        {
            // The pool may hand back nothing, and then a new GameObject is made.
            return ObjectPoolFactory.GetObjectPool(string.Empty).InstantiateObject(kPoolKey) ?? new GameObject();
        }

        public static GameObject GetGameObjectWithName(string name)
        {
            var gameObject = GetGameObject();
            gameObject.name = name;
            return gameObject;
        }

        /// <summary>
        /// Pools the object when the pool has room and destroys it otherwise.
        /// </summary>
        public static void DestroyOrAddToObjectPool(GameObject gameObject)
        {
            if (gameObject == null)
            {
                return;
            }
            // Resets the local transform so a reused holder never carries the last user's
            // position, rotation or scale.
            var transform = gameObject.transform;
            transform.localPosition = Vector3.zero;
            transform.localRotation = Quaternion.identity;
            transform.localScale = Vector3.one;
            // When AddObject returns false the pool is full at kPoolLimit, and the object is
            // destroyed.
            if (!ObjectPoolFactory.GetObjectPool(string.Empty).AddObject(gameObject, kPoolKey, kPoolLimit))
            {
                Object.Destroy(gameObject);
            }
        }

        /// <summary>
        /// Pools the component's whole GameObject, along with every other component on it.
        /// </summary>
        public static void DestroyOrAddToObjectPool(this Component component)
        {
            if (component != null)
            {
                DestroyOrAddToObjectPool(component.gameObject);
            }
        }
    }
}
