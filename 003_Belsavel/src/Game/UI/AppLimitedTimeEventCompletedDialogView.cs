/*
 * Fills the completion dialog from its controller and starts the reward strip after the dialog has
 * shown. Configure sets the header and body text and up to three optional images. It labels the
 * button Collect when the event has rewards and Okay otherwise. Awake subscribes to the
 * ViewShowHideHelper on the same object to receive show-end callbacks, and OnDestroy unsubscribes.
 * At show end the view asks the controller to present rewards into its collection view. The button
 * press is forwarded to the controller.
 */
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Core.Utility;
using Belsavel.Game;
using Belsavel.Puzzle;
using Belsavel.UI;
using Belsavel.UI.Audio;

using Belsavel.Game.LimitedTimeEvents;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.UI
{
    public class AppLimitedTimeEventCompletedDialogView : MonoBehaviour, IConfigurable<AppLimitedTimeEventCompleteDialogViewController>, IViewEventSubscriber, IViewShowEndSubscriber
    {
        [SerializeField]
        private Image _mainImage;
        [SerializeField]
        private Image _leftImage;
        [SerializeField]
        private Image _rightImage;

        [SerializeField]
        private FontController _eventHeader;

        [SerializeField]
        private FontController _dialogText;

        [SerializeField]
        private FontController _buttonText;

        [SerializeField]
        private AppLimitedTimeEventCompletedRewardsCollectionView _collectionView;

        private AppLimitedTimeEventCompleteDialogViewController _controller;

        private void Awake()
        {
            // Without a ViewShowHideHelper on this object, OnViewShowEnd is never triggered from
            // it, and the reward strip is never filled.
            ViewShowHideHelper viewShowHideHelper = this.GetComponent<ViewShowHideHelper>();
            if (viewShowHideHelper != null)
            {
                viewShowHideHelper.Subscribe(this);
            }
        }
        
        private void OnDestroy()
        {
            ViewShowHideHelper viewShowHideHelper = this.GetComponent<ViewShowHideHelper>();
            if (viewShowHideHelper != null)
            {
                viewShowHideHelper.Unsubscribe(this);
            }   
        }
        
        private void ConfigureImage(Image imgTarget, string filename)
        {
            // A null filename hides the image object instead of loading a sprite; otherwise the
            // sprite loads asynchronously and the image is shown right away.
            if (filename != null)
            {
                imgTarget.AsyncLoadSprite(filename);  
                imgTarget.gameObject.SetActive(true);
            }
            else
            {
                imgTarget.gameObject.SetActive(false);
            }
        }

        public void Configure(AppLimitedTimeEventCompleteDialogViewController inputController)
        {   
            _controller = inputController;
            // Reading the property may resolve the manager's active event. If that is null too,
            // nothing is set and the prefab's texts and images remain.
            if (_controller.LimitedTimeEvent != null)
            {
                _dialogText.text = _controller.LimitedTimeEvent.EventCompleted;
                _eventHeader.text = _controller.LimitedTimeEvent.EventCompletedHeader;
                
                // Each image slot is optional in the prefab. An unassigned slot is skipped, and
                // the event's filename for it is not read.
                if (_leftImage != null)
                {
                    string leftImageStr = _controller.LimitedTimeEvent.EventCompleteLeftImageFilenameString;
                    ConfigureImage(_leftImage, leftImageStr);
                }

                if (_rightImage != null)
                {
                    string rightImageStr = _controller.LimitedTimeEvent.EventCompleteRightImageFilenameString;
                    ConfigureImage(_rightImage, rightImageStr);
                }

                if (_mainImage != null)
                {
                    string mainImageStr = _controller.LimitedTimeEvent.EventRewardImageFilenameString;
                    ConfigureImage(_mainImage, mainImageStr);
                }
                
                // The label choice uses the same HasRewards check as the controller's
                // PresentRewards.
                if (_controller.LimitedTimeEvent.HasRewards())
                {
                    _buttonText.text = AppStrings.Instance.StringForKey("GENERIC_WORD:COLLECT");
                }
                else
                {
                    _buttonText.text = AppStrings.Instance.StringForKey("GENERIC_WORD:OKAY");
                }
            }
        }

        public void OnMainButtonPressed()
        {
            // Guards presses that arrive before Configure has set a controller.
            if (_controller != null)
            {
                _controller.PressedMainButton();
            }
        }

        public void OnViewShowEnd(GameObject view) 
        {
            if (_controller != null)
            {
                // Rewards are presented only after the show transition ends, so the collection
                // view is configured and reloaded on the visible dialog.
                _controller.PresentRewards(_collectionView);
            }
        }
    }
}
