/*
 * Controls the world map screen. ShowView finds or creates the root view, hands this controller to
 * the WorldMapView through Configure, adds listeners and makes the view the root. The view then
 * calls back here for energy and currency figures and the countdown text, and to open stores and
 * dialogs. Game context updates reconfigure the view, and the Android back button opens an exit
 * dialog whose action quits the application. Listeners added on show are removed in OnViewDismiss.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using System.Collections.Generic;
using Belsavel.Game.UI;
using Belsavel.Social;
using Belsavel.CurrencyShop;
using Belsavel.Energy;
using Belsavel.UI.Snapshotter;

namespace Belsavel.Game {

	public class WorldMapViewController : IViewEventSubscriber , IViewDismissSubscriber{
		/// <summary>
		/// Initialized with an empty delegate so it can be raised without a null check when nobody
		/// subscribes.
		/// </summary>
		public static event Action<RootView> OnWorldMapViewInitialized = delegate {};

		public FavorPackage favorPackage;

		private WorldMapView _worldMapView;
		
		private MessageViewController _exitDialogController;

		/// <summary>
		/// The exit dialog is built once and reused on every back press; the action passed to it
		/// quits the application.
		/// </summary>
		public WorldMapViewController() {
			var exitButtonString = Singleton<AppStrings>.Instance.StringForKey("EXIT:BUTTON:EXIT");
			_exitDialogController = new MessageViewController(Singleton<AppStrings>.Instance.StringForKey("EXIT:HEADER:EXIT_GAME"),
				Singleton<AppStrings>.Instance.StringForKey("EXIT:BODY:EXIT_GAME"), "MessageDialog", exitButtonString, null, 
				() => {
					Application.Quit();
				}, null, true);
		}

		public static void Present(WorldMapViewController controller) {
			controller.ShowView();
		}

		private void ShowView() {
			// Runs once the root view exists. The view is configured before listeners are added
			// and before it replaces the root, and subscribers are told last.
			ViewManagerRegistry.MainViewManager.FindOrCreate<RootView>("WorldMapRootView", rootView => {
				_worldMapView = rootView.GetComponent<WorldMapView>();
				_worldMapView.Configure(this);
				
				AddListeners();
				rootView.SubscribeToViewEvents(this);
				rootView.ReplaceRoot();
				OnWorldMapViewInitialized(rootView);
			});
		}

		/// <summary>
		/// Undoes the subscriptions made in ShowView. Because of the RootView check, an object
		/// without one still has the static listeners removed.
		/// </summary>
		public void OnViewDismiss(GameObject view) {
			var rootView = view.GetComponent<RootView>();
			if (rootView != null) {
				rootView.UnsubscribeToViewEvents(this);
			}
			
			RemoveListeners();
		}
		
		void AddListeners() {
			GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;
			AndroidBackButtonManager.Instance.AndroidBackButtonPressedStack+= HandleBackButtonPressed;
		}

		void RemoveListeners() {
			GameContextController.OnGameContextUpdated -= HandleOnGameContextUpdated;
			AndroidBackButtonManager.Instance.AndroidBackButtonPressedStack -= HandleBackButtonPressed;
		}
		
		private void HandleBackButtonPressed() {
			MessageViewController.Present(_exitDialogController, ViewPresentation.Immediate);
		}

		/// <summary>
		/// Any context key triggers a full Configure, which re-reads currency, energy, the timer
		/// and the minimap button. The view's setters skip amounts that are unchanged.
		/// </summary>
		void HandleOnGameContextUpdated (Dictionary<string, object> updatedKeys)
		{
			if (_worldMapView != null)
			{
				_worldMapView.Configure(this);
			}
		}

 		public void ShowSaleDialog()
 		{
			{
				// Does nothing until a favor package has been assigned.
				if (favorPackage == null)
				{
					return;
				}
				
				var controller = new CurrencySinglePackageController(favorPackage);
				controller.prefabName = "SaleDialog";
				CurrencySinglePackageController.Present(controller, ViewPresentation.Immediate);
			}

		}

		public void ShowCurrencyStore() {
			var controller = new CurrencyShopViewController();
			controller.dialogPrefabName = "GemStoreDialog";
			controller.normalItemViewPrefabName = "CurrencyItemView";
			controller.saleItemViewPrefabName = "CurrencySaleItemView";
			CurrencyShopViewController.Present(controller, ViewPresentation.Immediate);
		}

		public void ShowMiniMapDialog() {
			MiniMapViewController.Present(new MiniMapViewController(Singleton<ApplicationController>.Instance.WorldMapController), ViewPresentation.Immediate);
		}
		
		public void ShowEnergyStore() {
			// The main canvas snapshot is displayed before the store opens. The refilled dialog
			// later gets SnapshotRemovalBehavior and AndroidBackDefaultHideBehavior components
			// before it is shown.
			MainCanvasSnapshotter.PauseAndDisplay();

			var controller = new EnergyStoreViewController();
			controller.dialogName = "EnergyAskFriendDialog";
			// Runs only after a purchase succeeds.
			controller.PostPurchaseSuccessAction = () => {
				ViewManagerRegistry.MainViewManager.Create("EnergyRefilledDialog", (Dialog dialog) => {
					dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
					dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
					dialog.Show();
				});
			};

			EnergyStoreViewController.Present(controller);
		}

		public void PressedFacebookButton() {
			AppFacebookHelper.Instance.Login (null);
		}

		public void PressedInboxButton ()
		{
			SocialDialogHelper.ShowDialogWithType(SocialDialogType.Inbox, ViewPresentation.Immediate);
		} 

		public void PressedCollectionButton(int worldId) {
			var controller = new CollectionBookController(worldId);
			CollectionBookController.Present(controller, ViewPresentation.Immediate);
		}

		/// <summary>
		/// Valid only after ShowView has set the view.
		/// </summary>
		public GameObject QuestSliderHolder() {
			return _worldMapView.QuestSliderHolder.gameObject;
		}

		public int GetCurrentEnergy() {
			return Singleton<EnergyManager>.Instance.Energy();
		}

		public bool IsInfiniteEnergyActive() {
			return Singleton<EnergyManager>.Instance.IsInfiniteEnergyActive();
		}

		public bool IsEnergyFull() {
			// Energy counts as full at or above the maximum.
			return GetCurrentEnergy() >= Singleton<EnergyManager>.Instance.MaxEnergy();
		}

		public bool ShouldShowMinimapButton() {
			return Singleton<PackageManager>.Instance.IsDownloaded("world_icons");
		}

		public string GetFormattedEnergyCountdownString() {
			// Infinite energy shows the time until it stops. For example, 3725 seconds give 1 h 2
			// m 5 s and use the hours format with 1, 2, 5; 1800 seconds use the no-hours format
			// with 30, 0.
			if(IsInfiniteEnergyActive()) {
				var time = Singleton<EnergyManager>.Instance.TimeUntilInfiniteEnergyStop();
				var span = TimeSpan.FromSeconds( time );
				
				if(span.Hours > 0) {
					return string.Format(Singleton<AppStrings>.Instance.StringForKey("INFINITE_ENERGY:TIME_UNTIL_STOP"), span.Hours, span.Minutes, span.Seconds);
				} else {
					return string.Format(Singleton<AppStrings>.Instance.StringForKey("INFINITE_ENERGY:TIME_UNTIL_STOP_NO_HOURS"), span.Minutes, span.Seconds);
				}
			} else {
				var seconds = Singleton<EnergyManager>.Instance.TimeUntilNextEnergy();
				// Zero seconds to the next point yields an empty string; otherwise, for example,
				// 125 seconds read "+1 in 02:05".
				if(seconds == 0) {
					return string.Empty;
				}

				var span = TimeSpan.FromSeconds(seconds);
				return string.Format("+1 in {0:D2}:{1:D2}", span.Minutes, span.Seconds);
			}
		}

		public int GetCurrentCurrency() {
			return Singleton<UserInfo>.Instance.FavorAmount;
		}
	}
}
