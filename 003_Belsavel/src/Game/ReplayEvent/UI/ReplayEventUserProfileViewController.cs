/*
 * Controller for a user's replay event profile dialog. The constructor keeps the leaderboard user
 * message. Present queues ShowView as a unique entry. ShowView maps the message into the view's
 * config and shows the dialog. The rename button opens the name-change dialog straight away with a
 * callback that updates the visible name. Dismissal removes the queued ShowView and unsubscribes.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.ReplayEvent;
using System.Collections.Generic;

namespace Belsavel.Game.ReplayEvent.UI
{
    public class ReplayEventUserProfileViewController : IViewEventSubscriber, IViewShowEndSubscriber, IViewDismissSubscriber
    {
        ReplayEventLeaderboardUserMessage _userMessage;
        ReplayEventUserProfileView _view;
        Dialog _dialog;

        public ReplayEventUserProfileViewController(ReplayEventLeaderboardUserMessage userMessage)
        {
            _userMessage = userMessage;
        }

        public static void Present(ReplayEventUserProfileViewController controller, ViewPresentation type)
        {
            Singleton<ViewPresentationManager>.Instance.PushUnique<ReplayEventUserProfileViewController>(controller.ShowView, type);
        }

        // screen transition
        void ShowView()
        {
            ViewManager viewManager = ViewManagerRegistry.MainViewManager;
            viewManager.Create<Dialog>(
                "ContentReplayEventUserProfileDialog",
                delegate (Dialog dialog)
                {
                    _dialog = dialog;
                    // _view is kept so that OnNameChangeSuccess can update the name label after
                    // the rename dialog closes.
                    _view = _dialog.gameObject.GetComponent<ReplayEventUserProfileView>();
                    // Shown progress is the sum of current and lifetime progress. For example, 40
                    // plus 260 shows 300. A missing lifetime league gives a null dictionary, and
                    // the view hides every league slot in that case.
                    ReplayEventUserProfileViewConfig config = new ReplayEventUserProfileViewConfig
                    {
                        controller = this,
                        leagueId = _userMessage.league,
                        userId = _userMessage.userId,
                        userName = _userMessage.name,
                        userLevel = _userMessage.level,
                        userProgress = _userMessage.progress + _userMessage.lifetimeProgress,
                        leagueProgress = (_userMessage.lifetimeLeague != null) ? _userMessage.lifetimeLeague.data : null
                    };
                    _view.Configure(config);

                    _dialog.SubscribeToViewEvents(this);
                    _dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                    _dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                    _dialog.Show();
                }
            );
        }

        public void CloseDialog()
        {
            _dialog.Hide();
        }

        public void ShowNameChangeDialog()
        {
            // Presented Immediate, with OnNameChangeSuccess as the name-change success callback.
            ReplayEventNameChangeViewController.Present(new ReplayEventNameChangeViewController(OnNameChangeSuccess), ViewPresentation.Immediate);
        }

        /// <summary>
        /// Only the label changes. _userMessage keeps the old name.
        /// </summary>
        void OnNameChangeSuccess(string name)
        {
            // Guards against a rename that succeeds before this controller's dialog view has been
            // set.
            if (_view != null)
            {
                _view.UserName = name;
            }
        }

        public void OnViewDismiss(GameObject view)
        {
            // The manager can already be gone, so it is checked before ShowView is removed from
            // the queue.
            if (Singleton<ViewPresentationManager>.Instance != null)
            {
                Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
            }

            _dialog.UnsubscribeToViewEvents(this);
        }

        public void OnViewShowEnd(GameObject view)
        {
        }
    };
};
