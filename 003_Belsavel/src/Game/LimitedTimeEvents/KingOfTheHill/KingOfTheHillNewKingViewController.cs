/*
 * Notice controller for losing the crown. Present tells the event manager that the king changed
 * and queues ShowView. ShowView snapshots the canvas, pauses an active game, and configures the
 * view with the dethroning user as new king and the local user as old king. When the show
 * transition ends, the view's animation starts. On dismiss, the controller unpauses, unsubscribes,
 * dequeues itself, marks the dethronement as seen, and immediately presents the reward dialog.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.LimitedTimeEvents;
using Belsavel.DisplayNotice;
using Belsavel.Game.Xt;
using Belsavel.Analytics;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.Social;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    public class KingOfTheHillNewKingViewController : INoticeViewController, IViewEventSubscriber, IViewShowEndSubscriber, IViewDismissSubscriber
	{
		private Dialog _dialog;
		private KingOfTheHillNewKingView _newKingView;

        private SpecialWorldEvent _limitedTimeEvent;
		
		private string _dialogPrefabName = "KOHNewKingNoticeDialog";

        public SpecialWorldEvent LimitedTimeEvent
        {
            get
            {
                if(_limitedTimeEvent == null)
                {
                    _limitedTimeEvent =
                       LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as
                       SpecialWorldEvent;
                }
                
                return _limitedTimeEvent;
            }
            
        }

        public void Present(ViewPresentation type)
        {
            // The event manager is notified when the notice is queued, before the dialog is
            // created or shown.
            ManagedSingleton<KingOfTheHillEventManager>.Instance.CurrentKingChanged();
            ViewPresentationManager.Instance.PushUnique<KingOfTheHillNewKingViewController> (this.ShowView, type);
		}

		/// <summary>
		/// The notice message is ignored; every value comes from the event manager and user info.
		/// </summary>
		public void SetNoticeMessage (INoticeMessage noticeMessage) {}

		private void ShowView()
		{			
			Belsavel.UI.Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();

			ViewManagerRegistry.MainViewManager.Create<Dialog>(
				_dialogPrefabName, 
				(dialog) => 
				{
					_dialog = dialog;

					if (ApplicationController.Instance.IsGameActive())
					{
						AppGameController.Instance.SetPaused (true);
					}
					
					var config = new KingOfTheHillNewKingConfig();
                    config.controller = this;
                    // The new king is whoever dethroned the user, and the old king is always the
                    // local user.
                    config.newKing = ManagedSingleton<KingOfTheHillEventManager>.Instance.GetCurrentEventProgress().DethronedByUserInfo;
                    config.oldKing = new ForeignUserInfo(UserInfo.Instance);
                    config.newKingBackgroundImageName = LimitedTimeEvent.KohNewKingBackgroundImageName;
					
					_newKingView = dialog.gameObject.GetComponent<KingOfTheHillNewKingView>();
					_newKingView.Configure(config);

				    _dialog.SubscribeToViewEvents (this);

                    _dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                    _dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
					_dialog.Show();
			});
		}

		/// <summary>
		/// Dismissal chains into the reward dialog. Each new-king notice that is dismissed is
		/// followed by a reward dialog presented immediately.
		/// </summary>
		public void OnViewDismiss (GameObject view)
		{
			if (ApplicationController.Instance.IsGameActive())
			{
				AppGameController.Instance.SetPaused (false);
			}
			
			_dialog.UnsubscribeToViewEvents (this);
			
			if (ViewPresentationManager.Instance != null)
			{
				ViewPresentationManager.Instance.Remove(ShowView);	
			}

            // Marking the dethronement as seen happens before the reward dialog is queued.
            ManagedSingleton<KingOfTheHillEventManager>.Instance.OnDethronementSeen();
            var retakeView = new KingOfTheHillNewKingRewardViewController();
            KingOfTheHillNewKingRewardViewController.Present(retakeView, ViewPresentation.Immediate);
		}

        /// <summary>
        /// Starting the animation here, not in Configure, lets it play only after the dialog is
        /// fully shown.
        /// </summary>
        public void OnViewShowEnd(GameObject view)
        {
            _newKingView.StartDethroneAnimation();
        }

        public void OnClaimButtonTapped()
        {
            _dialog.Hide ();
        }
	}
}
