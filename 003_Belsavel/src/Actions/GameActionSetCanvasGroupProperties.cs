/*
 * Applies optional CanvasGroup property overrides to a set of GameObjects and can revert them.
 * Before changing each non-null object, Execute stores a snapshot of its CanvasGroup state in a
 * map. Undo restores from those snapshots and then empties the map, so Execute and Undo are meant
 * to alternate.
 */
namespace Belsavel.Actions
{
    using System.Collections.Generic;
    using UnityEngine;
    using Belsavel.Core;

    /// <summary>
    /// Allows altering properties values of a canvas group
    /// </summary>
    public class GameActionSetCanvasGroupProperties : IGameAction
    {
        public GameObject[] _gameObjects = new GameObject[0];
        /// <summary>
        /// A property is applied only when it is set and left as it was when null. For example,
        /// with alpha = 0.5 and the others null, Execute changes only alpha.
        /// </summary>
        public bool? interactable = null;
        public bool? blocksRaycasts = null;
        public bool? ignoreParentGroups = null;
        public float? alpha = null;

        /// <summary>
        /// Snapshots keyed by GameObject, filled by Execute and emptied by Undo. Add throws if an
        /// object is listed twice or if Execute runs again before Undo.
        /// </summary>
        private Dictionary<GameObject, CanvasGroupState> _previousCanvasStateMap;

        public GameActionSetCanvasGroupProperties(GameObject[] gameObjects)
        {
            _gameObjects = gameObjects;
            _previousCanvasStateMap = new Dictionary<GameObject, CanvasGroupState>();
        }

        public void Execute()
        {
            foreach (GameObject obj in _gameObjects)
            {
                if (obj == null)
                {
                    continue;
                }

                // The snapshot is taken before GetOrAddComponent, so it records whether a
                // CanvasGroup existed beforehand. Restore uses that to decide between removing the
                // component and resetting its values.
                _previousCanvasStateMap.Add(obj, new CanvasGroupState(obj));
                CanvasGroup canvaGroup = obj.GetOrAddComponent<CanvasGroup>();
                canvaGroup.interactable = (interactable == null) ? canvaGroup.interactable : (bool)interactable;
                canvaGroup.blocksRaycasts = (blocksRaycasts == null) ? canvaGroup.blocksRaycasts : (bool)blocksRaycasts;
                canvaGroup.ignoreParentGroups = (ignoreParentGroups == null) ? canvaGroup.ignoreParentGroups : (bool)ignoreParentGroups;
                canvaGroup.alpha = (alpha == null) ? canvaGroup.alpha : (float)alpha; 
            }
        }

        public void Stop()
        {
        }

        public void Undo()
        {
            foreach (GameObject obj in _previousCanvasStateMap.Keys)
            {
                // Unity objects destroyed since Execute compare equal to null and are skipped.
                if (obj == null)
                {
                    continue;
                }

                _previousCanvasStateMap[obj].Restore(obj);
            }

            // Clearing lets a later Execute record fresh snapshots without hitting duplicate keys.
            _previousCanvasStateMap.Clear();
        }

        private class CanvasGroupState
        {
            private bool _interactable;
            private bool _blocksRaycasts;
            private bool _ignoreParentGroups;
            private bool _hasComponent;
            private float _alpha = 1f;

            public CanvasGroupState(GameObject gameObject)
            {
                Save(gameObject);
            }

            public void Save(GameObject gameObject)
            {
                CanvasGroup canvasGroup = gameObject.GetComponent<CanvasGroup>();
                _hasComponent = canvasGroup != null;

                if(_hasComponent)
                {
                    _alpha = canvasGroup.alpha;
                    _ignoreParentGroups = canvasGroup.ignoreParentGroups;
                    _interactable = canvasGroup.interactable;
                    _blocksRaycasts = canvasGroup.blocksRaycasts;
                }
            }


            public void Restore(GameObject gameObject)
            {
                // No group existed before Execute, so the one Execute added is removed rather than
                // reset.
                if(!_hasComponent)
                {
                    gameObject.RemoveComponent<CanvasGroup>();
                    return;
                }

                CanvasGroup canvasGroup = gameObject.GetOrAddComponent<CanvasGroup>();
                canvasGroup.alpha = _alpha;
                canvasGroup.ignoreParentGroups = _ignoreParentGroups;
                canvasGroup.blocksRaycasts = _blocksRaycasts;
                canvasGroup.interactable = _interactable;
            }
        }
    }
}
