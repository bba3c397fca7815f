/*
 * Shows a level gate as locked or unlocked and fills a row of friend profile pictures. The
 * controller passed to Configure supplies the friend ids, gets the gate press and is told when the
 * view is destroyed. Each picture item downloads its image through a coroutine on the shared
 * social helper singleton. Configure must run before GatePressed, since _controller is used there
 * without a null check.
 */
using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.UI
{
    public class LevelGatePictureItemView : MonoBehaviour
    {
        [SerializeField]
        private Image _image;

        [SerializeField]
        private string _defaultImage;

        /// <summary>
        /// Halts any profile image download this item has started.
        /// </summary>
        private void OnDestroy()
        {
            StopAllCoroutines();
        }

        public void SetVisible(bool isVisible)
        {
            gameObject.SetActive(isVisible);
        }

        public void SetupWithThirdPartyId(string thirdPartyId)
        {
            // An empty or null id starts no download, so the image keeps its current sprite.
            if (!string.IsNullOrEmpty(thirdPartyId))
            {
                StartCoroutine(Singleton<Belsavel.Social.FacebookHelper>.Instance.DownloadProfileImageForFbuid(thirdPartyId, "large", _image, _defaultImage, true));
            }
        }
    }
    public class LevelGateView : MonoBehaviour, IConfigurable<LevelGateController>
    {
        [SerializeField]
        private Sprite _unlockedGateImageSprite;

        [SerializeField]
        private Sprite _unlockedButtonImageSprite;

        [SerializeField]
        private Sprite _unlockedButtonPressedButtonSprite;

        [SerializeField]
        private Sprite _lockedGateImageSprite;

        [SerializeField]
        private Sprite _lockedButtonImageSprite;

        [SerializeField]
        private Sprite _lockedButtonPressedButtonSprite;

        [SerializeField]
        private Button _nodeButton;

        [SerializeField]
        private Image _nodeButtonImage;

        [SerializeField]
        private Button _gateButton;

        [SerializeField]
        private Image _gateImage;

        [SerializeField]
        private List<LevelGatePictureItemView> friendsProfileItemsList;

        private LevelGateController _controller;

        private void OnDestroy()
        {
            // The view can be destroyed before Configure ever ran, which leaves _controller null.
            if (_controller != null)
            {
                _controller.OnViewDestroy();
            }
        }

        public void Configure(LevelGateController inputController)
        {
            // Assigned before UpdateFriendsProfiles, which reads friend ids from it.
            _controller = inputController;
            UpdateFriendsProfiles();
        }

        /// <summary>
        /// Maps friend ids to picture slots by index: with 3 slots and 2 ids, slots 0 and 1 are
        /// shown and loaded, and slot 2 is hidden. Ids beyond the slot count are ignored.
        /// </summary>
        protected void UpdateFriendsProfiles()
        {
            List<string> thirdPartyAcceptedFriendsIds = _controller.GetAcceptedFriends();
            for (int i = 0; i < friendsProfileItemsList.Count; i++)
            {
                LevelGatePictureItemView view = friendsProfileItemsList[i];
                if (i < thirdPartyAcceptedFriendsIds.Count)
                {
                    // Activated before loading, because Unity cannot start a coroutine on an
                    // inactive GameObject.
                    view.SetVisible(true);
                    view.SetupWithThirdPartyId(thirdPartyAcceptedFriendsIds[i]);
                }
                else
                {
                    view.SetVisible(false);
                }
            }
        }

        public void SetInteractable(bool interactable)
        {
            _nodeButton.interactable = interactable;
            _gateButton.interactable = interactable;
        }

        public void SetLocked(bool locked)
        {
            var nodeButton = _nodeButton;
            var nodeButtonImage = _nodeButtonImage;
            var gateImage = _gateImage;

            if (locked)
            {
                gateImage.sprite = _lockedGateImageSprite;
                nodeButtonImage.sprite = _lockedButtonImageSprite;
                // A new SpriteState sets only the pressed sprite, so the highlighted, selected and
                // disabled sprites go back to none.
                nodeButton.spriteState = new SpriteState { pressedSprite = _lockedButtonPressedButtonSprite };
            }
            else
            {
                gateImage.sprite = _unlockedGateImageSprite;
                nodeButtonImage.sprite = _unlockedButtonImageSprite;
                nodeButton.spriteState = new SpriteState { pressedSprite = _unlockedButtonPressedButtonSprite };
            }
        }

        /// <summary>
        /// Forwards the press to the controller.
        /// </summary>
        public void GatePressed()
        {
            _controller.GatePressed();
        }
    }
}
