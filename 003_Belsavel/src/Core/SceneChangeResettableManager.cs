/*
 * Holds weak references to objects that must reset on a scene change; ResetAll calls
 * ResetOnSceneChange on each one still alive. Registering the same object twice adds two entries,
 * so it resets twice.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.Core
{
    /// <summary>
    /// Resets registered values when a new scene replaces the current one. Entries are held weakly so
    /// a registered object can still be collected (its finalizer unregisters it).
    /// </summary>
    public static class SceneChangeResettableManager
    {
        private static readonly List<WeakReference> _resettables = new List<WeakReference>();

        public static void Register(ISceneChangeResettable resettable)
        {
            lock (_resettables)
            {
                _resettables.Add(new WeakReference(resettable));
            }
        }

        public static void Unregister(ISceneChangeResettable resettable)
        {
            lock (_resettables)
            {
                // Removes every entry for the object, duplicates included, and drops entries whose
                // objects were collected.
                _resettables.RemoveAll(entry => !entry.IsAlive || ReferenceEquals(entry.Target, resettable));
            }
        }

        public static void ResetAll()
        {
            // Snapshot taken under the lock but reset outside it, so a ResetOnSceneChange that
            // registers or unregisters doesn't modify the list while the foreach runs.
            var alive = new List<ISceneChangeResettable>();
            lock (_resettables)
            {
                _resettables.RemoveAll(entry => !entry.IsAlive);
                foreach (WeakReference entry in _resettables)
                {
                    // The object can be collected after the IsAlive check, so Target may still be
                    // null.
                    var resettable = entry.Target as ISceneChangeResettable;
                    if (resettable != null)
                    {
                        alive.Add(resettable);
                    }
                }
            }
            foreach (ISceneChangeResettable resettable in alive)
            {
                resettable.ResetOnSceneChange();
            }
        }
    }
}
