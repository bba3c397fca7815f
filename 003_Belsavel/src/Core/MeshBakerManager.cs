/*
 * Combines the skinned meshes of NPCs into one baked mesh. AddToMeshBaker components raise
 * NPCSpawned, which leads here to AddBake on the first child SkinnedMeshRenderer, while NPC
 * despawn and destroy events lead to RemoveBake. Each change re-applies the baker and raises
 * MeshUpdated unless baking is paused, in which case a single apply waits for ResumeBaking. A
 * Board update in the game context empties both the baked mesh and the bounds list.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Collections.Generic;
using System;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.CellBoard.NPCs;

namespace Belsavel.Core {
    public class MeshBakerManager : Singleton<MeshBakerManager> {

        /// <summary>
        /// Set in Awake and cleared in OnDestroy; AddToMeshBaker reads it to decide whether to
        /// raise NPCSpawned at once or wait for MeshBakerManagerReady.
        /// </summary>
        public static bool MeshBakerManagerIsReady = false;

        public static event Action<GameObject> MeshBakerManagerReady = (x)=>{ };
        public static event Action MeshUpdated = ()=>{ };

        public MB3_MeshBaker meshbaker;
        public MB2_UpdateSkinnedMeshBoundsFromBounds boundsScript;
        public SkinnedMeshRenderer skinnedMesh;   // shows the combined mesh

        private bool _bakingPaused;
        private bool _meshChangedWhilePaused;

        // While paused, changes are collected and applied once on ResumeBaking.
        public void PauseBaking() {
            _bakingPaused = true;
        }

        public void ResumeBaking() {
            _bakingPaused = false;
            if (_meshChangedWhilePaused) {
                UpdateMesh();
            }
        }

        void Awake() {
            meshbaker.ClearMesh();
            boundsScript.objects = new List<GameObject>();
            AddToMeshBaker.NPCSpawned += HandleNPCSpawned;
            NPC.NPCDeSpawned += HandleNPCDeSpawned;
            NPC.GameObjectDestroyedEvent += HandleGameObjectDestroyed;
            MeshBakerManagerIsReady = true;
            GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;
        }

        void Start() {
            // The ready event is raised in Start, after Awake has marked the manager ready, so
            // objects that subscribed while waiting announce themselves at this point.
            MeshBakerManagerReady(gameObject);
        }

        protected override void OnDestroy() {
            MeshBakerManagerIsReady = false;
            AddToMeshBaker.NPCSpawned -= HandleNPCSpawned;
            NPC.NPCDeSpawned -= HandleNPCDeSpawned;
            NPC.GameObjectDestroyedEvent -= HandleGameObjectDestroyed;
            GameContextController.OnGameContextUpdated -= HandleOnGameContextUpdated;
            base.OnDestroy();
        }

        void HandleNPCSpawned (GameObject obj) {
            // Expects a SkinnedMeshRenderer on the spawned object or one of its children; that
            // renderer's own GameObject is what gets baked and tracked for bounds.
            AddBake(obj.GetComponentInChildren<SkinnedMeshRenderer>().gameObject);
        }

        void HandleNPCDeSpawned (GameObject obj) {
            RemoveBakeForObject(obj);
        }

        void HandleGameObjectDestroyed (NPC sender) {
            RemoveBakeForObject(sender.gameObject);
        }

        void RemoveBakeForObject(GameObject obj) {
            var meshRenderer = obj.GetComponentInChildren<SkinnedMeshRenderer>();

            if (meshRenderer == null) return;

            RemoveBake(meshRenderer.gameObject);
        }

        public void AddBake(GameObject meshRendererObject) {
            boundsScript.objects.Add(meshRendererObject);

            var addedObjects = new GameObject[]{meshRendererObject};
            meshbaker.AddDeleteGameObjects(addedObjects, null, true);

            UpdateMesh();
        }

        public void RemoveBake(GameObject meshRendererObject) {
            // Only objects still in the bounds list are removed, so a repeated despawn or destroy
            // for the same NPC does not touch the baker twice.
            if (boundsScript.objects.Remove(meshRendererObject)) {
                var removedObjects = new GameObject[]{meshRendererObject};
                meshbaker.AddDeleteGameObjects(null, removedObjects, true);

                UpdateMesh();
            }
        }

        void UpdateMesh() {
            // Records whether this change was deferred; ResumeBaking applies once if so, and the
            // apply path resets the flag to false.
            _meshChangedWhilePaused = _bakingPaused;
            if (_bakingPaused) {
                return;
            }
            meshbaker.Apply();
            MeshUpdated();
        }

        void HandleOnGameContextUpdated(Dictionary<string, object> updatedKeys) {
            if (updatedKeys.ContainsKey("Board")) {
                meshbaker.ClearMesh();
                boundsScript.objects.Clear();
            }
        }
    }
}
