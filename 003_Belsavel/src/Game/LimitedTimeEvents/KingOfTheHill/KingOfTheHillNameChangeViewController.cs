/*
 * Presents the King of the Hill name change dialog. Present queues ShowView with the presentation
 * manager. When ShowView runs, it creates the dialog prefab, builds a config holding the cost text
 * and event character image, and configures the view. It then subscribes the controller to view
 * events and shows the dialog. The success callback given to the constructor is stored for the
 * base controller.
 */
using UnityEngine;
using System;
using Belsavel.UI;
using Belsavel.Puzzle;
using Belsavel.Core;
using Belsavel.Game.UI;
using Belsavel.LimitedTimeEvents;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillNameChangeViewController : NameChangeViewController
	{
        private SpecialWorldEvent _limitedTimeEvent;

		public KingOfTheHillNameChangeViewController(Action<string> nameChangeSuccessCallback)
		{
			_nameChangeSuccessCallback = nameChangeSuccessCallback;
		}

		public static void Present(KingOfTheHillNameChangeViewController controller, ViewPresentation type)
		{ 
			ViewPresentationManager.Instance.Push (controller.ShowView, type);
		}

        /// <summary>
        /// First tries the event the user can take part in, then falls back to the event the user
        /// is only eligible for. Only a non-null result is cached.
        /// </summary>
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

                // When the event has ended, the event that the user is eligible for will show up
                if(_limitedTimeEvent == null)
                {
                    _limitedTimeEvent =
                        LimitedTimeEventManagerLocator.GetManager().ActiveEventUserIsEligibleFor() as
                        SpecialWorldEvent;
                }
                
                return _limitedTimeEvent;
            }
        
        }

		protected override void ShowView()
		{
			ViewManagerRegistry.MainViewManager.Create<Dialog>(
				"KOHEventNameChangeDialog", 
				(dialog) =>
				{
					_dialog = dialog;

					var view = _dialog.gameObject.GetComponent<KingOfTheHillNameChangeView>();
                    var config = new KingOfTheHillNameChangeConfig();
					config.controller = this;

					// Cost grows linearly with past changes. With 0 changes the first change is
					// free; with 2 changes and an increment of 50 the cost is 100. A zero
					// increment also makes every change free.
					int changeNameBaseCost = 
						PuzzleUserInfo.Instance.NumberOfTimesChangedName * GameContextModel<AppConstantsMessage, AppConstants>.Instance.NameChangePriceIncrement;
                    if(changeNameBaseCost == 0)
                    {
                        config.dialogString = AppStrings.Instance.StringForKey("NAMECHANGE:FREE");
                    }
                    else
                    {
					    config.dialogString = string.Format(AppStrings.Instance.StringForKey("NAMECHANGE:PAID"), changeNameBaseCost);
                    }
                    
                    // Without any event, the image name stays null and the view skips the sprite
                    // load.
                    if(LimitedTimeEvent != null)
                    {
                        config.characterImageName = LimitedTimeEvent.KohCharacterWinImageName;
                    }

					// If the prefab lacks the view component, the dialog is still subscribed and
					// shown, just unconfigured.
					if (view != null)
					{
						view.Configure(config);
					}

					// Subscribing routes the dialog's view events back to this controller.
					_dialog.SubscribeToViewEvents (this);
					
				    _dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                    _dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
					_dialog.Show();
				});
		}
	}
}
