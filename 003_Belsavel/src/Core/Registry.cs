using System.Collections.Generic;

namespace Belsavel.Core
{
    /// <summary>
    /// Objects of type T looked up by name. A Unity object registers under its object name, any
    /// other object under the name of T (e.g. "ILootManager").
    /// </summary>
    public class Registry<T> where T : class
    {
        private static Registry<T> _instance;
        private readonly Dictionary<string, T> _objects = new Dictionary<string, T>();

        public static Registry<T> Instance
        {
            get { return _instance ?? (_instance = new Registry<T>()); }
        }

        public void Register(T obj)
        {
            if (obj != null)
            {
                _objects[NameOf(obj)] = obj;
            }
        }

        public void Unregister(T obj)
        {
            T registered;
            if (obj != null && _objects.TryGetValue(NameOf(obj), out registered) && ReferenceEquals(registered, obj))
            {
                _objects.Remove(NameOf(obj));
            }
        }

        /// <summary>
        /// Null when nothing (alive) is registered under the name.
        /// </summary>
        public T NamedObject(string name)
        {
            T found;
            if (name == null || !_objects.TryGetValue(name, out found))
            {
                return null;
            }
            var unityObject = found as UnityEngine.Object;
            return ReferenceEquals(unityObject, null) || unityObject != null ? found : null;
        }

        private static string NameOf(T obj)
        {
            var unityObject = obj as UnityEngine.Object;
            return ReferenceEquals(unityObject, null) ? typeof(T).Name : unityObject.name;
        }
    }
}
