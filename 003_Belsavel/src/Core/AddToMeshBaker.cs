using UnityEngine;

using System;

// This class takes care of the details of adding and removing a game object from the mesh bake.
// Typically it is best to add an object to the mesh bake once at the beginning and remove it once when the object is destroyed.
// Be careful calling AddBake and RemoveBake too frequently, it will regenerate the mesh which can be slow.

// How to use:

// First you need to wait for the event MeshBakerManagerReady to be called.
// The easiest way to do this is to attach AddToMeshBaker, which will do this for you, to your characters

// Once the mesh baker is ready, then all you need to do is call AddBake() and RemoveBake() and the rest will be handled

namespace Belsavel.Core {
    /// <summary>
    /// Announces this object through NPCSpawned once the mesh bake manager is ready: at once in
    /// Awake, or when MeshBakerManagerReady fires.
    /// </summary>
    public class AddToMeshBaker : MonoBehaviour {

        private bool listeningForSpawnpoint = false;
        /// <summary>
        /// Starts with an empty handler so raising the event never throws when nobody has
        /// subscribed.
        /// </summary>
        static Action<GameObject> _npcSpawned = (x)=>{ };

        public static event Action<GameObject> NPCSpawned {
            add {
                _npcSpawned += value;
            }
            remove {
                _npcSpawned -= value;
            }
        }

        void Awake() {
            if (MeshBakerManager.MeshBakerManagerIsReady) {
                _npcSpawned(gameObject);
            } else {
                MeshBakerManager.MeshBakerManagerReady += HandleSpawnPointReady;
                // Records the subscription so OnDestroy unsubscribes only when it subscribed.
                // Otherwise the static event would keep a reference to a destroyed component.
                listeningForSpawnpoint = true;
            }
        }

        protected virtual void OnDestroy() {
            if (listeningForSpawnpoint) {
                MeshBakerManager.MeshBakerManagerReady -= HandleSpawnPointReady;
                listeningForSpawnpoint = false;
            }
        }

        void HandleSpawnPointReady(GameObject obj) {
            // Sends this object, not the manager object passed in by the event.
            _npcSpawned(gameObject);
        }

    }
}
