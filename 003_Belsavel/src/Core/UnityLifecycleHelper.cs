using System;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
    /// <summary>
    /// Calls registered callbacks from Update / FixedUpdate of one hidden host object that survives
    /// scene loads. Callbacks may register or unregister while the list runs; changes apply from
    /// the next frame for additions and at once for removals.
    /// </summary>
    public static class UnityLifecycleHelper
    {
        private sealed class LifecycleHost : MonoBehaviour
        {
            private void Update() { Run(_update); }
            private void FixedUpdate() { Run(_fixedUpdate); }
        }

        private static readonly List<Action> _update = new List<Action>();
        private static readonly List<Action> _fixedUpdate = new List<Action>();
        private static LifecycleHost _host;

        public static void RegisterForUpdate(Action callback) { Register(_update, callback); }
        public static void UnregisterForUpdate(Action callback) { _update.Remove(callback); }
        public static void RegisterForFixedUpdate(Action callback) { Register(_fixedUpdate, callback); }
        public static void UnregisterForFixedUpdate(Action callback) { _fixedUpdate.Remove(callback); }

        private static void Register(List<Action> callbacks, Action callback)
        {
            if (callback == null)
            {
                return;
            }
            // The host is created on first registration. If it is destroyed, Unity's null check
            // makes the next registration create a new one.
            if (_host == null)
            {
                var hostObject = new GameObject("UnityLifecycleHelper");
                UnityEngine.Object.DontDestroyOnLoad(hostObject);
                // Keeps the host out of the hierarchy and out of saved scenes.
                hostObject.hideFlags = HideFlags.HideAndDontSave;
                _host = hostObject.AddComponent<LifecycleHost>();
            }
            // Duplicates are allowed: a callback added twice runs twice, and each unregister
            // removes one copy.
            callbacks.Add(callback);
        }

        private static void Run(List<Action> callbacks)
        {
            // Iterates a snapshot, so callbacks can change the list. Callbacks added during the
            // run wait for the next frame.
            foreach (var callback in callbacks.ToArray())
            {
                // Skips callbacks that were unregistered earlier in this same run.
                if (!callbacks.Contains(callback))
                {
                    continue;
                }
                // A throwing callback is logged and does not stop the rest.
                try
                {
                    callback();
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogError(e.ToString());
                }
            }
        }
    }
}
