using System;

namespace Belsavel.Core
{
    /// <summary>
    /// Plain (non-component) singleton. Dispose drops the instance, so the next Instance read builds
    /// a fresh one; ManagedSingletonDictionary disposes every live instance at once.
    /// </summary>
    public class ManagedSingleton<T> : IDisposable where T : ManagedSingleton<T>, new()
    {
        private static T _instance;

        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new T();
                    ManagedSingletonDictionary.Register(_instance);
                }
                return _instance;
            }
        }

        public virtual void Dispose()
        {
            ManagedSingletonDictionary.Unregister(this);
            if (ReferenceEquals(_instance, this))
            {
                _instance = null;
            }
        }
    }
}
