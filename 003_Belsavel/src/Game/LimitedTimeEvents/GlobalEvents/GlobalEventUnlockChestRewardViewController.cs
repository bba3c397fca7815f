/*
 * Shows the dialog that hands out a global event threshold prize and logs the collect click.
 * Rewards and the prize number come either from Setup or from a notice message. Present then
 * queues ShowView with the view presentation manager, and a message that asked for it forces the
 * Immediate type. ShowView builds the dialog asynchronously, pauses a running game, configures the
 * view with this controller and subscribes for view events. OnViewDismiss undoes the pause and the
 * subscription and removes the queued entry. Setup or SetNoticeMessage must run before the dialog
 * is built, since ShowView reads _rewards.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using Belsavel.DisplayNotice;
using Belsavel.Unity;
using Belsavel.Rewards;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice;
using Belsavel.Game.Rewards;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents {
    public class GlobalEventUnlockChestRewardViewController : INoticeViewController, IViewEventSubscriber, IViewDismissSubscriber {
        private string _dialogPrefabName = "GlobalEventUnlockChestRewardDialog";
        private Dialog _dialog;
        private GlobalEventUnlockChestRewardView _unlockChestRewardView;
        private List<IReward> _rewards;
        private int _prizeNumber;
        private bool _presentImmediate;

        public void Setup(List<IReward> rewards, int prizeNumber) {
            _rewards = rewards;
            _prizeNumber = prizeNumber;
        }

        public void SetNoticeMessage(INoticeMessage noticeMessage) {
            // The notice is treated as a threshold reward message, and its reward list is rebuilt
            // into reward objects by the global event manager.
            var message = noticeMessage as GlobalEventThresholdRewardNoticeMessage;
            _rewards = GlobalEventManager.Instance.CreateItemRewardList(message.rewards);
            _prizeNumber = message.prizeNumber;
            _presentImmediate = message.presentImmediate;
        }

        public void Present(ViewPresentation type) {
            // A message flagged presentImmediate overrides whatever presentation type the caller
            // passed.
            if(_presentImmediate) {
                type = ViewPresentation.Immediate;
            }
            ViewPresentationManager.Instance.Push(ShowView, type);
        }

        private void ShowView() {
            MainCanvasSnapshotter.PauseAndDisplay();
            ViewManagerRegistry.MainViewManager.Create<Dialog>(_dialogPrefabName, delegate(Dialog dialog) {
                _dialog = dialog;
                if(ApplicationController.Instance.IsGameActive()) {
                    AppGameController.Instance.SetPaused(true);
                }
                // Every stored reward must be an AppItemReward, because the explicit cast inside
                // ConvertAll throws for any other IReward.
                var config = new GlobalEventUnlockChestRewardViewConfig()
                {
                    controller = this,
                    rewards = _rewards.ConvertAll<AppItemReward>(x => (AppItemReward)x),
                    prizeNumber = _prizeNumber
                };
                _unlockChestRewardView = dialog.gameObject.GetComponent<GlobalEventUnlockChestRewardView>();
                _unlockChestRewardView.Configure(config);
                _dialog.SubscribeToViewEvents(this);
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                _dialog.Show();
            });
        }

        public void OnViewDismiss(UnityEngine.GameObject view) {
            // This mirrors the pause in ShowView: the game is unpaused only if a game is active at
            // dismissal.
            if(ApplicationController.Instance.IsGameActive()) {
                AppGameController.Instance.SetPaused(false);
            }
            _dialog.UnsubscribeToViewEvents(this);
            if(ViewPresentationManager.Instance != null) {
                ViewPresentationManager.Instance.Remove(ShowView);
            }
        }

        public void OnCollectButtonPressed() {
            int stage = GlobalEventManager.Instance.GetCurrentGlobalEventBracketId();
            int eventId = AppLimitedTimeEventUtil.GlobalEventGoalTypeIdByEventId(GlobalEventManager.Instance.GetCurrentGlobalEventId());
            // The log carries the current bracket as the stage, the goal type id derived from the
            // current event id, and this dialog's prize number.
            GlobalEventTracker.LogGlobalEvent("GEEventStage", "GEPrizeDialog", "Click", stage, 0, eventId, _prizeNumber, string.Empty);
            _dialog.Hide();
        }
    }
}
