/*
 * Whitelists a tutorial's chosen objects on the shared raycast filter for as long as the action
 * runs. LoadFromMessage must run first, since it builds the object and cell info that
 * OnActionStarted reads. On start the filter's current mode is saved and switched to let through
 * only whitelisted hits, and the listed objects plus the optional cell's object are added. On end
 * the saved mode is put back and the same objects are removed.
 */
using System.Collections.Generic;
using UnityEngine;
using Debug = Belsavel.Core.S8Debug;
using Belsavel.InputHandling;

namespace Belsavel.Tutorials.Actions
{
    public class TutorialActionSetWhiteListFilteredRaycaster : TutorialAction
    {
        TutorialActionGameObjectInfo _gameObjectInfo;
        TutorialActionCellInfo _cellInfo;
        List<GameObject> _gameObjects;
        RaycastResultFilter _raycaster;
        RaycastResultFilter.FilterMode _previousFilterMode;

        public override void OnActionStarted()
        {
            _raycaster = RaycastResultFilter.Instance;
            // With no filter instance nothing is saved or whitelisted, and OnActionEnded does
            // nothing either, because it checks the same field.
            if (_raycaster == null)
            {
                return;
            }
            _previousFilterMode = _raycaster.filterMode;
            _raycaster.filterMode = RaycastResultFilter.FilterMode.NONE_BUT_WHITE_LISTED;

            // The results are copied into a new list, so adding the cell below does not change the
            // list that the info object returned.
            _gameObjects = new List<GameObject>(_gameObjectInfo.GetObjectList());

            var cell = _cellInfo.GetCell();
            if (cell != null)
            {
                _gameObjects.Add(cell.gameObject);
            }

            foreach (GameObject gameObject in _gameObjects)
            {
                _raycaster.AddToWhiteList(gameObject);
            }
        }

        public override void OnActionEnded()
        {
            if (_raycaster != null)
            {
                // The mode saved at start is restored rather than a fixed default, so whatever
                // mode was active before the tutorial comes back.
                _raycaster.filterMode = _previousFilterMode;

                foreach (GameObject gameObject in _gameObjects)
                {
                    _raycaster.RemoveFromWhiteList(gameObject);
                }
            }
        }

        public override void LoadFromMessage(TutorialActionMessage message)
        {
            _gameObjectInfo = new TutorialActionGameObjectInfo(message, this);
            _cellInfo = new TutorialActionCellInfo(message);
            base.LoadFromMessage(message);
        }
    }
}
