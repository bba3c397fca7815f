/*
 * Adds a spotlight prefab to each given object and registers it with the spotlight manager.
 * Execute starts one asynchronous prefab load per target and keeps a count of loads still pending.
 * The view controller is presented when that count falls back to zero. Undo dismisses the view,
 * then removes and destroys every spotlight it recorded, so Execute must have run first.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Spotlight;
using UnityEngine;

namespace Belsavel.Actions
{
    public class GameActionAddSpotlightToSpotlightContainer : IGameAction
    {
        /// <summary>
        /// Each entry is swapped for its tagged "SpotlightContainer" child when it has one;
        /// otherwise the spotlight goes on the object itself.
        /// </summary>
        private GameObject[] _objectsToSpotlight;
        /// <summary>
        /// Only spotlights that yielded an ISpotlightObject are recorded here, and Undo walks this
        /// list.
        /// </summary>
        private List<GameObject> _spotlightPrefabObjects;
        private string _spotlightPrefabName;
        private TransformData _transformData;
        /// <summary>
        /// Starts at -1 so IsFinishedLoading reports false before Execute runs. Execute resets it
        /// to zero and counts up once per target.
        /// </summary>
        private int _spotlightsLoadingCount = -1;

        public GameActionAddSpotlightToSpotlightContainer(GameObject[] objectsToSpotlight, string spotlightPrefabName, TransformData transformData)
        {
            _objectsToSpotlight = objectsToSpotlight;
            _spotlightPrefabName = spotlightPrefabName;
            _transformData = transformData;
        }

        public bool IsFinishedLoading()
        {
            // True after all loads have called back. With an empty target array the count stays at
            // zero, so this is true right after Execute, and Present is never called.
            return _spotlightsLoadingCount == 0;
        }

        public void Execute()
        {
            _spotlightsLoadingCount = 0;
            _spotlightPrefabObjects = new List<GameObject>();

            for (int i = 0; i < _objectsToSpotlight.Length; ++i)
            {
                GameObject objectToSpotlight = _objectsToSpotlight[i];
                Transform spotlightContainer = objectToSpotlight.transform.FindChildWithTag("SpotlightContainer") ??
                                               objectToSpotlight.transform;
                objectToSpotlight = spotlightContainer.gameObject;
                // The count rises before the load request goes out, and the load callback lowers
                // it again.
                _spotlightsLoadingCount++;
                PrefabLoader.InstantiateOnObject(objectToSpotlight, _spotlightPrefabName, delegate(GameObject spotlightObject)
                {
                    var spotlightObjectI = spotlightObject.GetRequiredComponent<ISpotlightObject>();
                    if (spotlightObjectI != null)
                    {
                        SpotlightManagerFactory.GetManager().AddSpotlight(spotlightObjectI);
                        _spotlightPrefabObjects.Add(spotlightObject);
                    }

                    // Configure the spotlight object.
                    var configurable = spotlightObject.GetComponent<IConfigurable<TransformData>>();
                    if (configurable != null)
                        configurable.Configure(_transformData);

                    // After the last pending load for three targets (3 → 2 → 1 → 0), the spotlight
                    // view is presented once.
                    _spotlightsLoadingCount--;
                    if (_spotlightsLoadingCount == 0)
                        SpotlightManagerFactory.GetManager().SpotlightViewController.Present();
                });
            }
        }

        public void Stop()
        {
            Debug.LogError("Stop not supported for this action - " + typeof(GameActionAddSpotlightToSpotlightContainer));
        }

        public void Undo()
        {
            // The view is dismissed before any spotlights are removed. Entries already destroyed
            // elsewhere are skipped, and the list is cleared so a second Undo does nothing.
            SpotlightManagerFactory.GetManager().SpotlightViewController.Dismiss();
            for (int i = 0; i < _spotlightPrefabObjects.Count; ++i)
            {
                GameObject spotlightPrefabObject = _spotlightPrefabObjects[i];
                if (spotlightPrefabObject == null) { continue; }

                var spotlightObjectI = spotlightPrefabObject.GetComponent<ISpotlightObject>();
                SpotlightManagerFactory.GetManager().RemoveSpotlight(spotlightObjectI);
                PrefabLoader.DestroyObject(spotlightPrefabObject, _spotlightPrefabName);
            }
            _spotlightPrefabObjects.Clear();
        }
    }
}
