/*
 * Drives the HUD root view. Present loads "HUDRootView" through the "HUDCanvas" view manager,
 * configures its HUDView with this controller and subscribes to its view events. While subscribed,
 * it follows the world map's HUD state, showing the HUD only in the normal and limited-time
 * worlds. It also follows two static events that set or clear the membership-sale banner flag.
 * Listeners are added in the constructor, re-added once the view loads and removed on dismiss. The
 * remaining methods are button handlers that open stores and dialogs, plus getters the view reads
 * for energy, currency, replay-event tokens and countdown text.
 */
using System;
using UnityEngine;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using Belsavel.Core;
using Belsavel.Game.UI;
using Belsavel.Energy;
using Belsavel.ReplayEvent;
using Belsavel.Currency;
using Belsavel.Levels;
using Belsavel.Puzzle;
using Belsavel.Game.ReplayEvent.UI;

namespace Belsavel.Game
{
	public class HUDViewController : IViewEventSubscriber, IViewDismissSubscriber
	{
		#region variables

		private WorldMapController _worldMapController;
		private ViewManager _hudViewManager;
		private HUDView _hudView;

		/// <summary>
		/// Set true when the membership MOTD view is shown and false when the currency shop is
		/// shown; the view reads it through ShouldShowMembershipSaleBanner.
		/// </summary>
		private bool _shouldShowMembershipSaleBanner;
		#endregion variables

		#region Construction

		/// <summary>
		/// When no world map controller is given, the map subscription and the initial show-or-hide
		/// in ShowView are skipped.
		/// </summary>
		public HUDViewController(WorldMapController worldMapController	 = null)
		{
			_worldMapController = worldMapController;	

			// Subscribes before any view exists; each handler checks _hudView for null before
			// touching it.
			AddListeners();     
		}
		
		public static void Present(HUDViewController controller)
		{
			controller.ShowView();
		}
		
		#endregion construction

		#region View Creation
		private void ShowView()
		{
			_hudViewManager = ViewManagerRegistry.NamedViewManager("HUDCanvas");    
			_hudViewManager.Create<RootView>("HUDRootView", rootView => {
				_hudView = rootView.GetComponent<HUDView>();
				_hudView.Configure(this);
				rootView.SubscribeToViewEvents(this);
				// Removing first keeps each handler attached once, since the constructor already
				// added them; without it every event would reach the handlers twice.
				RemoveListeners();
				AddListeners();
				if (_worldMapController != null)
				{
					// Shown or hidden for the map's state now; later changes come as events.
					OnWorldMapHUDStateUpdated(_worldMapController.CurrentWorldMapHUDState, false);
				}
			});
		}

		public void OnViewDismiss(GameObject view)
		{
			// Undoes the subscription made in ShowView; dropping the static event handlers also
			// stops those events from holding a reference to this controller.
			view.GetComponent<RootView>().UnsubscribeToViewEvents(this);
			RemoveListeners();
		}
		#endregion View Creation
		
		#region Event Listeners
		private void AddListeners()
		{
			if (_worldMapController != null)
			{
				_worldMapController.WorldMapHUDStateUpdated += OnWorldMapHUDStateUpdated;
			}
			MembershipMOTDViewController.OnMembershipMOTDViewShown += HandleOnMembershipMOTDViewShown;
			CurrencyShopViewController.OnCurrencyShopShown += HandleOnCurrencyShopShown;
		}

		/// <summary>
		/// Removing a handler that is not attached has no effect, so this is harmless to call
		/// before AddListeners.
		/// </summary>
		public void RemoveListeners()
		{
			if (_worldMapController != null)
			{
				_worldMapController.WorldMapHUDStateUpdated -= OnWorldMapHUDStateUpdated;	
			}
			MembershipMOTDViewController.OnMembershipMOTDViewShown -= HandleOnMembershipMOTDViewShown;
			CurrencyShopViewController.OnCurrencyShopShown -= HandleOnCurrencyShopShown;
		}
		
		private void ShowHUD(bool moveToTop)
		{
			if (_hudView != null)
			{
				_hudView.gameObject.SetActive(true);
			}
			
			if (moveToTop)
			{
				// Moves the whole HUD canvas manager's object to the top of the main view manager;
				// the initial call from ShowView passes false, so this only follows event-driven
				// updates that ask for it.
				ViewManagerRegistry.MainViewManager.MoveToTop(_hudViewManager.gameObject);
			}
		}

		private void HideHUD()
		{
			if(_hudView != null && _hudView.gameObject != null)
			{
				_hudView.gameObject.SetActive(false);
			}
		}

		private void OnWorldMapHUDStateUpdated(WorldMapController.WorldMapHUDState state, bool moveToTop)
		{
			// Only the normal and limited-time world states show the HUD; every other state hides
			// it.
			if (state == WorldMapController.WorldMapHUDState.WorldMapHUDStateNormalWorld || 
			    state == WorldMapController.WorldMapHUDState.WorldMapHUDStateLimitedTimeWorld)
			{
				ShowHUD(moveToTop);
			}
			else
			{
				HideHUD();
			}
			if (_hudView != null)
			{
				// Banners refresh on every state change because ShouldShowMembershipReadyBanner
				// depends on the current map state.
				_hudView.UpdateMembershipBanners();
			}		
		}

		void HandleOnMembershipMOTDViewShown ()
		{
			_shouldShowMembershipSaleBanner = true;
			if (_hudView != null)
			{
				_hudView.UpdateMembershipBanners();
			}
		}

		void HandleOnCurrencyShopShown ()
		{
			_shouldShowMembershipSaleBanner = false;
			if (_hudView != null)
			{
				_hudView.UpdateMembershipBanners();
			}
		}
		#endregion event listeners

		#region Helper Methods

		#region Button Press Callbacks

		public void ShowCurrencyStore()
		{
			CurrencyShopViewController.Present(new CurrencyShopViewController()
				{
					dialogPrefabName = "GemStoreDialog",
					normalItemViewPrefabName = "CurrencyItemView",
					membershipItemViewPrefabName = "VIPCardNPView"
				}, ViewPresentation.Immediate);
		}

		public void ShowEnergyStore()
		{
			// Pauses and displays a main-canvas snapshot before the store opens; the refilled
			// dialog below carries a SnapshotRemovalBehavior.
			MainCanvasSnapshotter.PauseAndDisplay();
			EnergyStoreViewController.Present(new EnergyStoreViewController()
				{
					dialogName = "EnergyAskFriendDialog",
					showOutOfEnergyPromotionDialog = GameContextModel<AppConstantsMessage, AppConstants>.Instance.UseOutOfEnergyPromotion,
					PostPurchaseSuccessAction = () => {
						// Runs only after a successful purchase and shows a separate confirmation
						// dialog on the main view manager.
						ViewManagerRegistry.MainViewManager.Create<Dialog>("EnergyRefilledDialog", dialog => {
							dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
							dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
							dialog.Show();
						});
					}  
				});
		}
		
		public void ShowReplayEventInfoDialog()
		{
			int levelId = GameContextModel<ILevelDataDictionaryMessage, PuzzleLevelDataDictionary>.Instance.FurthestLevelInNormalWorld(
				PuzzleLevelProgressDictionary.Instance
			);
			// Example: with ReplayEventMinLevel 20 and furthest normal-world level 19, the
			// not-eligible message is shown with 20 in its second line; at level 20 the player
			// passes this check.
			if(levelId < GameContextModel<AppConstantsMessage, AppConstants>.Instance.ReplayEventMinLevel)
			{
				MessageViewController controller = new MessageViewController(
					text:							AppStrings.Instance.StringForKey("REPLAYEVENT:HUD:NOT_ELIGIBLE"),
					secondaryText:					String.Format(
													AppStrings.Instance.StringForKey("REPLAYEVENT:HUD:MINIMUM_LEVEL_REQUIRED"),
													GameContextModel<AppConstantsMessage, AppConstants>.Instance.ReplayEventMinLevel
													),
					prefabName:						"MessageDialog",
					primaryButtonKey:				AppStrings.Instance.StringForKey("GENERIC_WORD:OKAY")
				);

				MessageViewController.Present(controller, ViewPresentation.Immediate);
			}
			else if(ReplayEventManager.Instance.GetCurrentReplayEvent() != null) // if currently in a replay event
			{
				MainCanvasSnapshotter.PauseAndDisplay();
				ReplayEventMainViewController.Present(new ReplayEventMainViewController(), ViewPresentation.Immediate);
			}
			else // if there is no replay active (waiting for replay to start)
			{
				MessageViewController controller = new MessageViewController(
					text:							AppStrings.Instance.StringForKey("REPLAYEVENT:HUD:EVENT_END:NO_EVENT_HEADER"),
					secondaryText:					AppStrings.Instance.StringForKey("REPLAYEVENT:HUD:NO_EVENT_MESSAGE"),
					prefabName:						"MessageDialog",
					primaryButtonKey:				AppStrings.Instance.StringForKey("GENERIC_WORD:OKAY")
				);

				MessageViewController.Present(controller, ViewPresentation.Immediate);
			}
		}



		#endregion button presses

		#region Helper Methods
		public int GetCurrentEnergy()
		{
			return EnergyManager.Instance.Energy();
		}

		public bool IsInfiniteEnergyActive()
		{
			return EnergyManager.Instance.IsInfiniteEnergyActive();
		}

		public bool IsEnergyFull()
		{
			return GetCurrentEnergy() >= EnergyManager.Instance.MaxEnergy();
		}

		public String GetFormattedEnergyCountdownString()
		{
			if (IsInfiniteEnergyActive())
			{
				int timeUntilInfiniteEnergyStop = EnergyManager.Instance.TimeUntilInfiniteEnergyStop();

				TimeSpan t = TimeSpan.FromSeconds(timeUntilInfiniteEnergyStop);
				if (t.Hours > 0)
				{
					// Hours wraps at 24, so days are added back: 1 day, 2 hours and 5 minutes puts
					// 26 in the first slot.
					return string.Format(AppStrings.Instance.StringForKey("INFINITE_ENERGY:TIME_UNTIL_STOP"), t.Hours + t.Days * 24, t.Minutes, t.Seconds );
				}
				return string.Format(AppStrings.Instance.StringForKey("INFINITE_ENERGY:TIME_UNTIL_STOP_NO_HOURS"), t.Minutes, t.Seconds );
			}
			int timeUntilNextEnergy = EnergyManager.Instance.TimeUntilNextEnergy();
			// Zero means no energy is pending, so the countdown text is blank.
			if(timeUntilNextEnergy == 0)
			{
				return string.Empty;
			}
			
			TimeSpan t2 = TimeSpan.FromSeconds(timeUntilNextEnergy);
			// Example: 125 seconds formats as "+1 in 02:05".
			return String.Format("+1 in {0:D2}:{1:D2}", t2.Minutes, t2.Seconds);
		}

		public String GetFormattedReplayEventCountdownString()
		{
			// A replay event must be current, since its EndTime is read without a null check.
			int timeBeforeReplayEventEnds = (int)(ReplayEventManager.Instance.GetCurrentReplayEvent().EndTime - TimeUtils.Now);
			// Clamped so an event past its end shows zero rather than a negative time.
			timeBeforeReplayEventEnds = Mathf.Max(0, timeBeforeReplayEventEnds);
			
			TimeSpan timeBeforeReplayEventEndsTimeSpan = new TimeSpan(0, 0, timeBeforeReplayEventEnds);
			
			var numberOfDays = timeBeforeReplayEventEndsTimeSpan.Days;
			// Example: 200000 seconds is 2 days and 7 hours, so the TIME:DAYS string gets 2;
			// 150000 seconds is only 1 day, so the two-digit D:H:M:S format is used.
			if(numberOfDays >= 2)	// 2+ days left
			{
				return string.Format(AppStrings.Instance.StringForKey("TIME:DAYS"), numberOfDays);
			}
			else					// < 2 days left
			{
				return TimeUtils.FormatTwoDigitDHMSString(timeBeforeReplayEventEnds);
			}
		}

		public int GetCurrentCurrency()
		{
			return LegacyCurrencyManagerFactory.GetCurrencyManager().CurrencyAmount(CurrencyType.Puzzle);
		}

		public int GetCurrentNumberOfReplayEventTokens()
		{
			return ReplayEventManager.Instance.GetCachedReplayEventProgress(ReplayEventManager.Instance.GetCurrentReplayEvent());
		}

		public bool ShouldShowMembershipReadyBanner()
		{
			// True only in the normal world state; unlike the other members, this reads the world
			// map controller without a null check.
			return _worldMapController.CurrentWorldMapHUDState == WorldMapController.WorldMapHUDState.WorldMapHUDStateNormalWorld;
		}

		public bool ShouldShowMembershipSaleBanner()
		{
			return _shouldShowMembershipSaleBanner;
		}
		#endregion helpers
		#endregion helper methods      
	}
}
