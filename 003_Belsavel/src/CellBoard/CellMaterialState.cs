using UnityEngine;
using System;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.CellBoard {
    /// <summary>
    /// Caches the item's materials under state keys, so a cell's look can be swapped and restored.
    /// "Default" holds the look before any change.
    /// </summary>
    public class CellMaterialState : MonoBehaviour 
    {
        public const string DefaultMaterialName = "Default";

        #region Private Members
        private MaterialCache _materialCache;
        #endregion Private Members

        #region Public Properties
        private string _currentStateKey = DefaultMaterialName;
        public string CurrentStateKey
        {
            get 
            {
                return _currentStateKey;
            }
            protected set
            {
                _currentStateKey = value;
            }
        }

        public MaterialCache MaterialCache
        {
            get
            {
                // Created on first use from the cell item's GameObject, so the Cell and its item
                // must exist by then.
                return _materialCache ?? (_materialCache = new MaterialCache(this.Cell.item.gameObject));
            }
        }

        private Cell _cell;
		public Cell Cell
		{
			get
			{
				return _cell ?? (_cell = gameObject.GetComponent<Cell>());
			}
		}
        #endregion Public Properties
        /// <summary>
        /// Unity's Awake event handler.
        /// </summary>
        private void Awake()
        {
            // Needs a Cell on the same GameObject when Awake runs.
            Cell.CellItemRefreshed += HandleCellItemRefreshed;

            HandleAwake();
        }

        /// <summary>
        /// Unity's OnDestroy event handler.
        /// </summary>
        private void OnDestroy()
        {
            HandleOnDestroy();

            Cell.CellItemRefreshed -= HandleCellItemRefreshed;
        }

        /// <summary>
        /// Handles Unity's Awake event.
        /// </summary>
        protected virtual void HandleAwake()
        {
        }

        /// <summary>
        /// Handles Unity's OnDestroy event.
        /// </summary>
        protected virtual void HandleOnDestroy()
        {
        }

        /// <summary>
        /// Handles the CellItemRefreshed event.
        /// </summary>
        /// <param name="sender">Raising object.</param>
        private void HandleCellItemRefreshed(Cell sender)
        {
            // A refreshed item has new renderers, so states cached for the old one no longer
            // apply.
            ClearCurrentMaterialState();
        }

        /// <summary>
        /// Clears the material state cache and resets the state key to default.
        /// </summary>
        public void ClearCurrentMaterialState()
        {
            // Resetting to Default means the next change saves the current look under Default.
            MaterialCache.Clear();
            CurrentStateKey = DefaultMaterialName;
        }

        /// <summary>
        /// Returns true if the MaterialCache contains a material state for the given key.
        /// </summary>
        /// <param name="stateKey">The key for the material state to check.</param>
        /// <returns>True if the state is stored.</returns>
        public bool HasState(string stateKey)
        {
            return MaterialCache.Exists(stateKey);
        }

        /// <summary>
        /// Handles caching the current state, switching to the given material, and restoring the given state, if it exists.
        /// </summary>
        /// <param name="material">The material to switch the item to.</param>
        /// <param name="stateKey">The state key of the material.</param>
        /// <param name="copyTexture">Whether to copy the texture from the original materials to the given material.</param>
        /// <param name="shaderSet">Optional set of shader names the material will apply to. If null, the material will be applied to all renderable materials in the cell.</param>
        public void ChangeMaterialAndSetState(Material material, string stateKey, bool copyTexture, HashSet<string> shaderSet = null)
        {
            // Does nothing until the item's model has loaded, so the request is not remembered for
            // later.
            if (Cell.item.LoadedItem == null)
            {
                return;
            }

            // The first change saves the current look under the current key, so RestoreState can
            // bring it back.
            if (!HasState(CurrentStateKey))
            {
                // save current material state for restore
                MaterialCache.Save(CurrentStateKey, true);
            }

            // A known key is restored from the cache instead of swapping materials again, reusing
            // any textures copied earlier.
            if (HasState(stateKey))
            {
                RestoreState(stateKey);
            }
            else
            {
                // Store the material state for the given key, then switch.
                Renderer[] meshRenderers = Cell.item.gameObject.GetComponentsInChildren<Renderer>(true);
                for (int i = 0; i < meshRenderers.Length; i++)
                {
                    // Reset for each renderer so one renderer's texture never carries over to the
                    // next.
                    Texture materialTexture = null;

                    // Avoid null reference in case that none material assigned in the editor
                    if (meshRenderers[i].sharedMaterial == null)
                        continue;

                    // Only modify materials specified in the set
                    if (shaderSet != null && !shaderSet.Contains(meshRenderers[i].sharedMaterial.shader.name))
                    {
                        continue;
                    }

                    // The texture is read before sharedMaterial is replaced below.
                    if (meshRenderers[i].sharedMaterial.mainTexture != null)
                    {
                        materialTexture = meshRenderers[i].sharedMaterial.mainTexture;
                    }

                    // Every matching renderer shares the one given material.
                    meshRenderers[i].sharedMaterial = material;

                    if (copyTexture && materialTexture != null)
                    {
                        // Writing through .material gives this renderer its own material instance,
                        // so the copied texture does not change the shared material or other
                        // renderers.
                        meshRenderers[i].material.mainTexture = materialTexture;
                    }
                }

                // The key is updated before saving so the cache stores the new look under
                // stateKey.
                CurrentStateKey = stateKey;

                // Save new state off
                MaterialCache.Save(stateKey, false);

                if (Cell.MeshMergeController != null)
                {
                    Cell.MeshMergeController.Unregister();
                    Cell.MeshMergeController.Register();
                }
            }
        }

        /// <summary>
        /// Restores the materials of the material states to match the given state in the MaterialCache. 
        /// </summary>
        /// <param name="stateKey">The state of the item materials to restore.</param>
        public void RestoreState(string stateKey)
        {
            // A null, empty or unknown key is ignored.
            if (string.IsNullOrEmpty(stateKey) || !MaterialCache.Exists(stateKey))
            {
                return;
            }

            // Restoring the current key is a no-op, so the merge controller is not re-registered
            // for nothing.
            if (stateKey.Equals(CurrentStateKey))
            {
                return;
            }

            // restore previous state
            MaterialCache.Restore(stateKey);
            CurrentStateKey = stateKey;

            if (Cell.MeshMergeController != null)
            {
                Cell.MeshMergeController.Unregister();
                Cell.MeshMergeController.Register();
            }
        }
    }
}
