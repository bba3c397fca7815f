/*
 * Presents the dialog listing dethronement rewards and handles its lifecycle. ShowView takes a
 * main canvas snapshot and creates the dialog. If a game is running it pauses it, then configures
 * the view with the current bracket's dethronement rewards and the event character image.
 * OnViewDismiss undoes the pause and subscription and removes ShowView from the presentation
 * queue. The retake button reports the notice OK press to the event manager and hides the dialog.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.DisplayNotice;
using Belsavel.Game.UI;
using Belsavel.LimitedTimeEvents;
using Belsavel.UI;
using UnityEngine;
using Belsavel.Game.UI.KingOfTheHillRecentKing;
using Belsavel.Social;
using Belsavel.Analytics;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using R8 = Belsavel.Game.GenericRewards;
using GR = Belsavel.Game.Rewards;
using Belsavel.Rewards;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    public class KingOfTheHillNewKingRewardViewController : IViewEventSubscriber, IViewDismissSubscriber
	{
		private Dialog _dialog;
        private KingOfTheHillNewKingRewardView _newKingRewardView;
        private SpecialWorldEvent _limitedTimeEvent;

		private string _dialogPrefabName = "KOHNewKingNoticeRewardsDialog";

        public SpecialWorldEvent LimitedTimeEvent
        {
            get
            {
                if (_limitedTimeEvent == null)
                {
                    _limitedTimeEvent =
                       LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as
                       SpecialWorldEvent;
                }
                
                return _limitedTimeEvent;
            }
            
        }

        /// <summary>
        /// PushUnique is keyed on this controller type when queueing ShowView.
        /// </summary>
        public static void Present(KingOfTheHillNewKingRewardViewController controller, ViewPresentation type)
		{
			ViewPresentationManager.Instance.PushUnique<KingOfTheHillNewKingRewardViewController> (controller.ShowView, type);
		}

		private void ShowView()
		{
			Belsavel.UI.Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();

			ViewManagerRegistry.MainViewManager.Create<Dialog>(
				_dialogPrefabName,
				(dialog)  =>
				{
					_dialog = dialog;

					// The game is paused only when a game is active. OnViewDismiss checks the same
					// condition before unpausing.
					if (ApplicationController.Instance.IsGameActive())
					{
                        AppGameController.Instance.SetPaused (true);
					}
					
					var kohRewards = ManagedSingleton<KingOfTheHillEventManager>.Instance.GetCurrentBracket().DethronementRewards;

                    // Each bracket reward is cast to the generic item reward type the view
                    // expects.
                    var genericRewards = kohRewards.ConvertAll(x => (GR.AppItemReward) x);
                                    
					var config = new KingOfTheHillNewKingRewardConfig();
                    config.controller = this;
                    config.rewards = genericRewards;
                    // The null-conditional leaves the image name null when no active event exists,
                    // and the view then skips the sprite load.
                    config.characterImage = LimitedTimeEvent?.KohCharacterImageName;
					
					_newKingRewardView = dialog.gameObject.GetComponent<KingOfTheHillNewKingRewardView>();
					_newKingRewardView.Configure (config);
					
				    _dialog.SubscribeToViewEvents (this);
                    _dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                    _dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
					_dialog.Show ();
				});
		}

		public void OnViewDismiss (GameObject view)
		{
			if (ApplicationController.Instance.IsGameActive())
			{
                AppGameController.Instance.SetPaused (false);
			}
			
			// Unsubscribing here stops dismiss and other view events from reaching this controller
			// after the dialog closes.
			_dialog.UnsubscribeToViewEvents (this);
			
			if (ViewPresentationManager.Instance != null)
			{
				// Removing ShowView clears this entry from the presentation manager's queue.
				ViewPresentationManager.Instance.Remove(ShowView);	
			}
		}

        public void OnRetakeButtonPressed()
        {
            // Reports the OK press for whichever active event the user can join at tap time,
            // before hiding the dialog.
            LimitedTimeEventManagerLocator.GetManager().OnEventNoticeOKButtonPressed(LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn());
            _dialog.Hide();
        }
    }
}
