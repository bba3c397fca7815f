/*
 * Displays one level node, showing its number, button state and star images, all taken from the
 * LevelNodeController that configures it. It refreshes itself when the application enters the map,
 * and it tells the controller when it is destroyed so the controller drops its listeners.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine.UI;
using UnityEngine;

namespace Belsavel.Game.UI
{
    public class LevelNodeView : MonoBehaviour, IConfigurable<LevelNodeController>
    {
        [SerializeField]
        private FontController levelNumber;

        [SerializeField]
        private Image[] _stars;

        private LevelNodeController _controller;
        private bool _forceDisable = false;
        private int _displayedLevelId = -1;

        public void Configure(LevelNodeController inputController)
        {
            _controller = inputController;

            // The text is rewritten only when the id changes; the id comes from the level data
            // message, not from the controller's constructor argument.
            int levelId = _controller.LevelDataMessage.levelData.levelId;

            if (levelId != _displayedLevelId)
            {
                levelNumber.text = levelId.ToString();

                _displayedLevelId = levelId;
            }

            Button button = gameObject.GetComponent<Button>();
            // The button is enabled only when a progress record exists and SetInteractable has not
            // forced it off.
            if (_controller.LevelProgressMessage != null && !_forceDisable)
            {
                button.interactable = true;
            }
            else
            {
                button.interactable = false;
            }
            _controller.LoadStars(_stars);
        }

        public void SetInteractable(bool interactable)
        {
            Button button = gameObject.GetComponent<Button>();
            button.interactable = interactable;

            // Remembered so the next Configure does not re-enable a button that was switched off.
            _forceDisable = !interactable;
        }

        private void Awake()
        {
            // Subscribed here and removed in OnDestroy, so the view gets map-entry refreshes for
            // its whole lifetime; refreshes before Configure are ignored.
            ApplicationController.OnApplicationDidEnterMap += RefreshView;
        }

        private void RefreshView()
        {
            if (_controller != null)
            {
                Configure(_controller);
            }
        }

        private void OnDestroy()
        {
            if (_controller != null)
            {
                _controller.OnViewDestroy();
            }

            ApplicationController.OnApplicationDidEnterMap -= RefreshView;
        }

        public void NodePressed()
        {
            _controller.OpenLevelSelection();
        }
    }
}
