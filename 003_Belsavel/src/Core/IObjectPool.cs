/*
 * Pools Unity GameObjects under string keys: objects are added up to a per-key limit,
 * synchronously or asynchronously, taken out by key either alone or under a parent, counted,
 * trimmed to a new limit, or cleared; the add calls and HasObject return bool.
 */
namespace Belsavel.Core
{
    using UnityEngine;

    public interface IObjectPool
    {
        GameObject InstantiateObject(string poolKey);

        GameObject InstantiateOnObject(GameObject parent, string poolKey);

        bool AddObject(GameObject gameObject, string poolKey, int limit);

        bool AddObjectAsync(GameObject gameObject, string poolKey, int limit);

        bool HasObject(string poolKey);

        void Trim(string poolKey, int newLimit);

        void Clear();

        int ObjectCount(string poolKey);
    }
}
