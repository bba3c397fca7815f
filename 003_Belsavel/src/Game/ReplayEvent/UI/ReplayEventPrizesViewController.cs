/*
 * Runs the prizes dialog and chains the unlimited-lives dialog after it. Present records the
 * presentation type and queues ShowView. ShowView snapshots the canvas and configures the view. It
 * then starts a 1.7-second timer, and the main button stays inert until the timer ends. A button
 * press records the unlimited-lives quantity and hides the dialog. On dismiss, a positive quantity
 * opens the follow-up dialog, which takes over the dismiss callback. Otherwise the callback runs
 * directly.
 */
using UnityEngine;
using System.Collections;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Puzzle;

namespace Belsavel.Game.ReplayEvent.UI
{
    using Belsavel.Game.Rewards;

    public class ReplayEventPrizesViewController : IViewEventSubscriber, IViewDismissSubscriber
    {
        ReplayEventPrizesViewConfig _config;
        /// <summary>
        /// Seconds during which main button presses are ignored.
        /// </summary>
        float _animationLength = 1.7f;
        Dialog _dialog;
        int _unlimitedLivesRewardQuantity;
        /// <summary>
        /// Kept so that the follow-up dialog is presented the same way as this one.
        /// </summary>
        ViewPresentation _presentationType;

        bool _mainButtonInteractable;

        public ReplayEventPrizesViewController(ReplayEventPrizesViewConfig config)
        {
            _config = config;
            _config.controller = this;
        }

        public static void Present(ReplayEventPrizesViewController controller, ViewPresentation type)
        {
            controller._presentationType = type;
            Singleton<ViewPresentationManager>.Instance.Push(controller.ShowView, type);
        }

        void ShowView()
        {
            Belsavel.UI.Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();

            Belsavel.UI.ViewManager viewManager = ViewManagerRegistry.MainViewManager;
            viewManager.Create<Dialog>(
                "ContentReplayRewardsDialog",
                delegate(Dialog dialog)
                {
                    _dialog = dialog;

                    // Reset on every show, so the timer below always has to finish before a press
                    // counts.
                    _mainButtonInteractable = false;

                    ReplayEventPrizesView view = dialog.gameObject.GetComponent<ReplayEventPrizesView>();
                    view.Configure(_config);

                    CoroutineHelper.StartCoroutine(AnimationWait(_animationLength), null, false);

                    dialog.SubscribeToViewEvents(this);
                    dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                    dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                    dialog.Show();
                }
            );
        }

        /// <summary>
        /// Only a main-button press sets _unlimitedLivesRewardQuantity. Closing any other way
        /// leaves it at 0, so no follow-up dialog appears and the callback runs here.
        /// </summary>
        public void OnViewDismiss(GameObject view)
        {
            if (Singleton<ViewPresentationManager>.Instance != null)
            {
                Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
            }

            // For example, a quantity of 3600 opens the follow-up dialog with duration 3600, while
            // -1 or 0 runs the callback right away.
            bool unlimitedLivesEarned = _unlimitedLivesRewardQuantity > 0;
            if (unlimitedLivesEarned)
            {
                ReplayEventPrizeUnlimitedLivesViewConfig config = new ReplayEventPrizeUnlimitedLivesViewConfig
                {
                    duration = _unlimitedLivesRewardQuantity,
                    dismissCallback = _config.dismissCallback
                };

                ReplayEventPrizeUnlimitedLivesViewController.Present(new ReplayEventPrizeUnlimitedLivesViewController(config), _presentationType);
            }

            // Skipped when the follow-up dialog was opened, so the callback fires once, after that
            // dialog closes.
            if (_config.dismissCallback != null && !unlimitedLivesEarned)
            {
                _config.dismissCallback();
            }

            _dialog.UnsubscribeToViewEvents(this);
        }

        /// <summary>
        /// Runs through CoroutineHelper because this controller is not a MonoBehaviour.
        /// </summary>
        IEnumerator AnimationWait(float animationTime)
        {
            WaitForSeconds waitForSeconds = new WaitForSeconds(animationTime);
            yield return waitForSeconds;

            _mainButtonInteractable = true;
        }

        public void OnMainButtonPressed(int unlimitedLivesRewardQuantity)
        {
            // prevent multiple quick button taps
            if (!_mainButtonInteractable)
            {
                return;
            }

            // Stored before Hide so that OnViewDismiss can read it.
            _unlimitedLivesRewardQuantity = unlimitedLivesRewardQuantity;
            _dialog.Hide();
        }
    };
};
