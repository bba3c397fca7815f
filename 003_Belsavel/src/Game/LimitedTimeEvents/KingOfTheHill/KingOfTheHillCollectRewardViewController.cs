/*
 * Shows the dialog that crowns the player from UserInfo.Instance as the new king, listing the
 * current bracket's enthronement rewards and animating the previous king being dethroned. The
 * constructor fixes both kings; Present queues ShowView; ShowView builds the dialog, pauses the
 * game and configures two views that sit on the same dialog object. Once the dialog has finished
 * showing, the dethrone animation starts. The main button hides the dialog, logs the click and
 * opens a follow-up message dialog. Dismissal unpauses the game and takes ShowView back off the
 * presentation queue.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game.Rewards;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.Social;
using Belsavel.UI;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    public class KingOfTheHillCollectRewardViewController : IViewEventSubscriber, IViewShowEndSubscriber, IViewDismissSubscriber
    {
        private string _dialogPrefabName = "KOHKingshipDialog";

        private KingOfTheHillCollectRewardView _collectRewardView;
        private KingOfTheHillNewKingView _newKingView;
        private Dialog _dialog;
        private ForeignUserInfo _newKing;
        private ForeignUserInfo _oldKing;
        private SpecialWorldEvent _limitedTimeEvent;

        /// <summary>
        /// Both kings are captured when the controller is built, not when the dialog appears, so
        /// the old king is whoever held the current bracket at construction time.
        /// </summary>
        public KingOfTheHillCollectRewardViewController()
        {
            _newKing = new ForeignUserInfo(UserInfo.Instance);

            var kothManager = KingOfTheHillEventManager.Instance;
            _oldKing = kothManager.GetCurrentBracket().CurrentKingUserInfo;
        }

        public SpecialWorldEvent LimitedTimeEvent
        {
            get
            {
                // Only a non-null result is cached, so an empty lookup is tried again on the next
                // access; the `as` cast gives null when the active event is not a
                // SpecialWorldEvent.
                if (_limitedTimeEvent == null)
                {
                    _limitedTimeEvent = Belsavel.LimitedTimeEvents.LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as SpecialWorldEvent;
                }
                return _limitedTimeEvent;
            }
        }

        public static void Present(KingOfTheHillCollectRewardViewController controller, ViewPresentation type)
        {
            // Nothing is shown here: the manager runs ShowView when it presents this entry, and
            // OnViewDismiss later removes the same delegate.
            Singleton<ViewPresentationManager>.Instance.PushUnique<KingOfTheHillCollectRewardViewController>(controller.ShowView, type);
        }

        private void ShowView()
        {
            // The snapshot displayed here is paired with the SnapshotRemovalBehavior added to the
            // dialog below.
            Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();
            ViewManagerRegistry.MainViewManager.Create<Dialog>(_dialogPrefabName, (dialog) =>
            {
                _dialog = dialog;
                // The game is paused only when it is active, and OnViewDismiss uses the same check
                // before unpausing, so both sides stay balanced.
                if (Singleton<ApplicationController>.Instance.IsGameActive())
                {
                    Singleton<AppGameController>.Instance.SetPaused(true);
                }

                var kothManager = KingOfTheHillEventManager.Instance;

                // Each enthronement reward goes through an explicit cast to AppItemReward, and
                // ConvertAll throws InvalidCastException if any element is not one.
                var config = new KingOfTheHillCollectRewardConfig()
                {
                    rewards = kothManager.GetCurrentBracket().EnthronementRewards.ConvertAll<AppItemReward>((x) => (AppItemReward)x),
                    controller = this,
                    collectRewardBackgroundName = LimitedTimeEvent.KohNewKingBackgroundImageName
                };

                // Both views are components on the one dialog object; the collect view gets this
                // controller, while the new-king view is given no controller, only the two kings.
                _collectRewardView = dialog.gameObject.GetComponent<KingOfTheHillCollectRewardView>();
                _collectRewardView.Configure(config);

                _newKingView = dialog.gameObject.GetComponent<KingOfTheHillNewKingView>();
                _newKingView.Configure(new KingOfTheHillNewKingConfig() { controller = null, newKing = _newKing, oldKing = _oldKing });

                // This subscription is what routes OnViewShowEnd and OnViewDismiss to this
                // controller.
                _dialog.SubscribeToViewEvents(this);
                _dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                _dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                _dialog.Show();
            });
        }

        public void OnViewDismiss(UnityEngine.GameObject view)
        {
            if (Singleton<ApplicationController>.Instance.IsGameActive())
            {
                Singleton<AppGameController>.Instance.SetPaused(false);
            }

            // _dialog is set in the ShowView callback before the subscription, so it is already
            // assigned by the time a dismiss arrives.
            _dialog.UnsubscribeToViewEvents(this);
            if (Singleton<ViewPresentationManager>.Instance != null)
            {
                Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
            }
        }

        public void OnViewShowEnd(UnityEngine.GameObject view)
        {
            // The animation waits until the show transition has ended, so it plays on a fully
            // visible dialog.
            _newKingView.StartDethroneAnimation();
        }

        public void OnMainButtonPressed()
        {
            // The reign-on message is presented Immediate right after this dialog is hidden.
            _dialog.Hide();

            int currentBracketId = KingOfTheHillEventManager.Instance.GetCurrentBracketId();
            // The bracket id comes from the current bracket, and the other numeric fields are
            // logged as zero.
            KingOfTheHillTracker.LogKingOfTheHill("KohEventStage", "PrizeOneDialog", 3, "Click", currentBracketId, 0, 0, 0, string.Empty);

            var headerText     = AppStrings.Instance.StringForKey("KOH_REIGN_ON:HEADERTEXT");
            var messageText    = AppStrings.Instance.StringForKey("KOH_REIGN_ON:MESSAGE");
            var buttonText     = AppStrings.Instance.StringForKey("KOH_REIGN_ON:PLAY_ON_BUTTON");
            var characterImage = LimitedTimeEvent.KohRewardCharacterImageName;

            Belsavel.Game.UI.AppMessageViewController.Present(new Belsavel.Game.UI.AppMessageViewController(characterImage, headerText, messageText, "KOHReignOnDialog", buttonText, null, null, null, true, true, true), ViewPresentation.Immediate);
        }
    }
}
