/*
 * Fills the event-start dialog from its AppLimitedTimeEventDialogViewController: texts, region
 * image, button label and icon, countdown and character image. Every serialized element is
 * null-checked, so one script serves prefabs that leave some elements out. Configure runs the
 * setup once, and the button forwards presses back to the controller.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.Game.LimitedTimeEvents;
using Belsavel.UI;

namespace Belsavel.Game.UI
{
    public class AppLimitedTimeEventDialogView : MonoBehaviour, IConfigurable<AppLimitedTimeEventDialogViewController>
    {
        // view references
        [SerializeField] private Image _eventImage;
        [SerializeField] private FontController _eventHeader;
        [SerializeField] private FontController _dialogText;
        [SerializeField] private CountdownLabel _timer;
        [SerializeField] private FontController _buttonText;
        [SerializeField] private Image _imageOnButton;
        [SerializeField] private Image _characterImage;

        private AppLimitedTimeEventDialogViewController _controller;

        public void Configure(AppLimitedTimeEventDialogViewController inputController)
        {
            _controller = inputController;
            // Runs straight away from Configure, which the controller calls before the dialog is
            // shown.
            SetupViews();
        }

        private void SetupViews()
        {
            // The header and body are overwritten only when the event provides a string, so a null
            // keeps the prefab's text.
            if (_eventHeader != null && _controller.LimitedTimeEvent.EventIntroHeaderString != null)
            {
                _eventHeader.text = _controller.LimitedTimeEvent.EventIntroHeaderString;
            }

            if (_dialogText != null && _controller.LimitedTimeEvent.EventIntroString != null)
            {
                _dialogText.text = _controller.LimitedTimeEvent.EventIntroString;
            }

            if (_eventImage != null && _controller.LimitedTimeEvent.EventRegionImageFilenameString != null)
            {
                _eventImage.AsyncLoadSprite(_controller.LimitedTimeEvent.EventRegionImageFilenameString);
            }

            if (_buttonText != null)
            {
                // Label choice: global events get COLLECT; other events get OKAY when the player
                // is already in a special world, and PLAY_NOW otherwise.
                if (AppLimitedTimeEventUtil.IsGlobalEventByEventId(_controller.LimitedTimeEvent.EventId))
                {
                    _buttonText.text = AppStrings.Instance.StringForKey("GENERIC_WORD:COLLECT");
                }
                else
                {
                    if (ApplicationController.Instance.WorldMapController.IsInSpecialWorld())
                    {
                        _buttonText.text = AppStrings.Instance.StringForKey("GENERIC_WORD:OKAY");
                    }
                    else
                    {
                        _buttonText.text = AppStrings.Instance.StringForKey("GENERIC_WORD:PLAY_NOW");
                    }
                }
            }

            // Only global events show a goal-type icon on the button.
            if (_imageOnButton != null && AppLimitedTimeEventUtil.IsGlobalEventByEventId(_controller.LimitedTimeEvent.EventId))
            {
                _imageOnButton.AsyncLoadSprite(AppLimitedTimeEventUtil.GlobalEventGoalTypeImageNameByEventId(_controller.LimitedTimeEvent.EventId));
            }

            if (_timer != null)
            {
                // Negative remaining time is clamped to zero before the cast, so an overdue event
                // counts down from 0; for example, -30 becomes 0.
                _timer.SetupCountdown((long)Math.Max(AppLimitedTimeEventUtil.GetRemainingTimeForEvent(_controller.LimitedTimeEvent.EventId), 0),
                                      TimeUtils.FormatDayOrHMSString);
            }

            // A null or empty name skips loading and leaves the prefab's image.
            if (_characterImage != null && !string.IsNullOrEmpty(_controller.CharacterImageName))
            {
                _characterImage.AsyncLoadSprite(_controller.CharacterImageName);
            }
        }

        public void OnMainButtonPressed()
        {
            _controller.PressedMainButton();
        }
    }
}
