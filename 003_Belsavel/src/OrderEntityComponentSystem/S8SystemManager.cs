/*
 * A MonoBehaviour that keeps a registry of systems keyed by their concrete runtime type. On Awake
 * the subclass's LoadSystems registers systems through AddSystem, and then each registered system
 * receives SetupWithManager(this). InitGameContextModel later passes the game context controller
 * to every system. OnDestroy disposes every system that implements IDisposable.
 */
using UnityEngine;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.OrderEntityComponentSystem
{
    public abstract class S8SystemManager : MonoBehaviour, IGameContextModel, IS8SystemManager
    {
        /// <summary>
        /// Keyed by each system's exact runtime type. A lookup through a base type or an interface
        /// type finds nothing.
        /// </summary>
        Dictionary<System.Type, IS8System> _systems = new Dictionary<System.Type, IS8System>();

        protected abstract void LoadSystems();

        void Awake()
        {
            // Registration must come before setup. A system added after Awake never receives
            // SetupWithManager.
            LoadSystems();
            InitializeSystems();
        }

        void OnDestroy()
        {
            CleanUpSystems();
        }

        public void InitGameContextModel(IGameContextController gcController)
        {
            var enumerator = GetAllSystems();
            while(enumerator.MoveNext())
            {
                var system = enumerator.Current;
                system.InitGameContextModel(gcController, this);
            }
        }

        public TSystem GetSystem<TSystem>() where TSystem : class, IS8System
        {
            // Returns null when no system of exactly that type is registered.
            return _systems.GetValueOrDefault(typeof(TSystem)) as TSystem;
        }

        public bool HasSystem<TSystem>() where TSystem : IS8System
        {
            return HasSystem(typeof(TSystem));
        }

        public bool HasSystem(System.Type t)
        {
            return _systems.ContainsKey(t);
        }

        public bool CheckIfSystemsExist(params System.Type[] types)
        {
            // An empty type list returns true. The loop stops at the first type that is missing.
            for (int i=0; i<types.Length; i++)
            {
                var type = types[i];
                if (!HasSystem(type))
                {
                    return false;
                }
            }


            return true;
        }


        void InitializeSystems()
        {
            var enumerator = GetAllSystems();
            while(enumerator.MoveNext())
            {
                var system = enumerator.Current;
                system.SetupWithManager(this);
            }
        }

        void CleanUpSystems()
        {
            var enumerator = GetAllSystems();
            while(enumerator.MoveNext())
            {
                var disposableSystem = enumerator.Current as System.IDisposable;
                if (disposableSystem != null)
                {
                    disposableSystem.Dispose();
                }
            }
        }

        protected void AddSystem(IS8System system)
        {
            if (system == null)
            {
                return;
            }

            var systemType = system.GetType();
            // Null systems and second systems of an already registered type are ignored, so the
            // first one registered is kept.
            if (HasSystem(systemType))
            {
                return;
            }

            _systems[systemType] = system;
        }

        protected System.Collections.Generic.IEnumerator<IS8System> GetAllSystems()
        {
            // Enumerates the dictionary's values, so the systems come back in dictionary order
            // rather than in any defined sequence.
            return (System.Collections.Generic.IEnumerator<IS8System>) _systems.Values.GetEnumerator();
        }
    }
}
