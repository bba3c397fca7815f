using System;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.CellBoard
{
    public class CTABehaviour : MonoBehaviour
    {
        public const string kCTALayerName = "CTAs";
        public const string kCTAContainerName = "CTAContainer";

        protected GameObject _ctaObject;
        string _currentCTAState;

        string _prefabName;
        PrefabLoader _instantiator;

        /// <summary>
        /// Remove all CTAs from the current view. Will lose current CTA state.
        /// </summary>
        public static void DisableCTAs()
        {
            // Hides every marker on the CTAs layer at once through main-camera culling, so the
            // marker objects stay alive.
            Camera.main.LayerCullingHide(kCTALayerName);
        }

        /// <summary>
        /// Add any stored CTAs that had been removed back into the view.
        /// </summary>
        public static void EnableCTAs()
        {
            Camera.main.LayerCullingShow(kCTALayerName);
        }

        void OnDestroy()
        {
            Destroy(_instantiator);

            Destroy(_ctaObject);
        }

        public void ShowCTAForState(string stateName)
        {
            // reset current view
            if (!String.IsNullOrEmpty(_currentCTAState) && _ctaObject != null)
            {
                Destroy(_ctaObject);
                _ctaObject = null;
            }
            if (_instantiator != null)
            {
                // Stops the loader's coroutines so a load started for the previous state cannot
                // deliver its object.
                _instantiator.StopAllCoroutines();
            }
            _currentCTAState = stateName;
            if (!String.IsNullOrEmpty(_currentCTAState))
            {
                _prefabName = Singleton<CTAInfo>.Instance.PrefabNameForState(_currentCTAState);
                // A null prefab name means this state has no marker. The state is still recorded.
                if (_prefabName == null)
                {
                    // no prefab needed
                    return;
                }
                ConstructGameObject();
            }
        }

        /// <summary>
        /// Parents the marker under the first descendant named kCTAContainerName, else under this
        /// object.
        /// </summary>
        public void RefreshContainer()
        {
            if (_ctaObject == null) //happens when RefreshContainers comes before the async() PrefabLoader.InstantiateObjectAt completes in ConstructGameObject()
            {
                //instead of failing with null, Retry at this point when CTAobject was created asynchronously
                ShowCTAForState(_currentCTAState);
            }
            else
            {
                var container = transform.FindRecursively(kCTAContainerName);
                if (container != null)
                {
                    // Recursively (and, ergo, depth first) searches for a container.GameObject named kCTAContainerName
                    _ctaObject.transform.SetParent(container, false); //compatible .net3.5
                }
                else
                {
                    // Fallback to previous algorithm.
                    _ctaObject.transform.SetParent(this.transform, false); //compatible .net3.5
                }
            }

        }

        public void HideCTA()
        {
            if (_instantiator != null)
            {
                _instantiator.StopAllCoroutines();
            }
            // With the state cleared, a later RefreshContainer with no object starts no new load.
            _currentCTAState = null;
            _prefabName = null;
            Destroy(_ctaObject);
            _ctaObject = null;
        }

        /// <summary>
        /// Function to override to modify the loaded CTA before being set into the view.
        /// </summary>
        /// <param name="ctaObject"></param>
        protected virtual void SetUpCTAGameObject(GameObject ctaObject)
        {
            // An override must call this base method, or _ctaObject is never set and the marker is
            // never parented.
            _ctaObject = ctaObject;
            RefreshContainer();
        }


        void ConstructGameObject()
        {
            if (gameObject == null)
            {
                // This can happen if CTABehaviour is destroyed but we've queued up a co-routine in _instantiator to create an object.
                // Often happens if you move a species (garden->land) with a CTA on the board, and the CTA finishes updating.
                return;
            }

            if (_instantiator == null)
            {
                _instantiator = gameObject.AddComponent<PrefabLoader>();
            }

            _instantiator.InstantiateObject(_prefabName, newObject =>
            {
                SetUpCTAGameObject(newObject);
                // The loader is removed after delivery, so the next load adds a fresh one.
                Destroy(_instantiator);
                _instantiator = null;
            });
        }
    }
}
