using System;
using System.Collections.Generic;

namespace Belsavel.Core
{
    /// <summary>
    /// Tracks the live ManagedSingleton instances so a relogin can dispose all of them.
    /// </summary>
    public static class ManagedSingletonDictionary
    {
        private static readonly Dictionary<Type, IDisposable> _singletons = new Dictionary<Type, IDisposable>();

        public static void Register(IDisposable singleton)
        {
            _singletons[singleton.GetType()] = singleton;
        }

        public static void Unregister(IDisposable singleton)
        {
            IDisposable registered;
            if (_singletons.TryGetValue(singleton.GetType(), out registered) && ReferenceEquals(registered, singleton))
            {
                _singletons.Remove(singleton.GetType());
            }
        }

        /// <summary>
        /// Disposes every live instance; each Dispose also unregisters itself.
        /// </summary>
        public static void DestroyAllManagedSingletons()
        {
            foreach (var singleton in new List<IDisposable>(_singletons.Values))
            {
                singleton.Dispose();
            }
            _singletons.Clear();
        }
    }
}
