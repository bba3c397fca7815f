/*
 * Runs the end-of-level dialogs: a win dialog, an extra-moves upsell that ShowView offers only
 * once after a loss, and a lose dialog. Each is created asynchronously by the main view manager.
 * Callers set the public fields and call Present. The dialogs then call back here for score text,
 * upsell prices, replays, exits to the map, ReplayKit actions and rewarded-video results. The
 * current dialog, the upsell flag and the score count-up live on this instance, and back-button
 * and tutorial hooks added for the win and lose dialogs are removed in OnViewDismiss.
 */
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Energy;
using Belsavel.Game.Boosts;
using Belsavel.Game.UI;
using Belsavel.Levels;
using Belsavel.RewardedVideoAds;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using UnityEngine;

namespace Belsavel.Game {
	public class LevelCompletionViewController : IViewEventSubscriber, IViewShowEndSubscriber, IViewDismissSubscriber, IRewardedVideoAdsPlaybackManagerDelegate {
		/// <summary>
		/// The displayed score climbs over about _scoreTime seconds in steps of _scoreInterval,
		/// roughly 40 updates.
		/// </summary>
		private const float _scoreTime = 2f;
		private const float _scoreInterval = 0.05f;
		
		public AppLevelDataMessage appLevelData;
		public int stars;
		public bool levelWon;
		public bool newHighScore;
		public bool enableReplayButton;
		public int score;
		public bool newLevelWon;
		public int currentLevelId;
		public bool impossibleGame;
		public List<int> babiesAcquired;
		WaitForSeconds _waitForScoreUpdate;
		int _displayedScore;
		float _totalTime;
		Dialog _dialog;
		/// <summary>
		/// Set once the upsell dialog has been created, so the next ShowView after a loss goes to
		/// the lose dialog.
		/// </summary>
		bool _didUpsell;
		/// <summary>
		/// Set by StopRecordingIfNeeded only when a recording was actually stopped; it gates the
		/// ReplayKit button.
		/// </summary>
		bool _didRecordReplayKit;
		LevelWinView _levelWinView;
		LevelLoseView _levelLoseView;
		BoostExtraMoves _boost;

		public LevelCompletionViewController()
		{
		}

		/// <summary>
		/// Built on first access from the level's endGameUpsellItemId. Item is null when that id is
		/// not in AppItemList, which makes ShowView skip the upsell.
		/// </summary>
		public BoostExtraMoves ExtraMovesBoost {
			get {
				if (_boost == null) {
					_boost = new BoostExtraMoves();
					_boost.Item = AppItemList.Instance.LoadById(appLevelData.endGameUpsellItemId);
				}
				return _boost;
			}
			set { _boost = value; }
		}


		public static void Present(LevelCompletionViewController controller)
		{
			controller.ShowView();
		}
		
		/// <summary>
		/// A win always goes to the win dialog. A loss shows the upsell only if an upsell item
		/// exists, the upsell has not been shown yet, and the game was not flagged impossible.
		/// </summary>
		void ShowView()
		{
			if (levelWon) {
				ShowWinView();
			}
			else if (ExtraMovesBoost.Item == null || _didUpsell || impossibleGame) {
				ShowLoseView();
			}
			else {
				ShowUpsellView();
			}
		}

		void ShowWinView()
		{
			MainCanvasSnapshotter.PauseAndDisplay();
			
			string prefabName = "LevelWinDialog";
			
			// Everything touching the dialog happens in this callback, after the prefab exists.
			// The view and video offer are configured, view events and the back button are hooked
			// up, and then the dialog is shown and the score count-up starts.
			ViewManagerRegistry.MainViewManager.Create<Dialog>(prefabName, (Dialog dialog) => {
				_dialog = dialog;
				_levelWinView = dialog.gameObject.GetComponent<LevelWinView>();
				_levelWinView.Configure(this);
				ConfigureRewardedVideoAdsView(LevelCompletionRewardedVideoAdsViewController.ViewState.Watch);
				dialog.SubscribeToViewEvents(this);
				dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
				AddListeners();
				dialog.Show();
				_levelWinView.UpdateScore();
				});
			
		}
		
		void ShowUpsellView()
		{
			MainCanvasSnapshotter.PauseAndDisplay();

			string prefabName = "LevelLoseUpsellDialog";
			
			// Unlike the other two dialogs, this one is not passed to SubscribeToViewEvents and
			// adds no back-button listener here.
			ViewManagerRegistry.MainViewManager.Create<Dialog>(prefabName, (Dialog dialog) => {
				_dialog = dialog;
				var upsellView = dialog.gameObject.GetComponent<LevelLoseUpsellView>();
				dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
				_didUpsell = true;
				dialog.Show();
				upsellView.Configure(this);
				});
			
		}
		
		void ShowLoseView()
		{
			MainCanvasSnapshotter.PauseAndDisplay();

			string prefabName = "LevelLoseDialog";
			
			ViewManagerRegistry.MainViewManager.Create<Dialog>(prefabName, (Dialog dialog) => {
				_dialog = dialog;
				_levelLoseView = dialog.gameObject.GetComponent<LevelLoseView>();
				_levelLoseView.Configure(this);
				dialog.SubscribeToViewEvents(this);
				dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
				AddListeners();
				dialog.Show();
				});
			
		}

		/// <summary>
		/// The win dialog's video offer: shown while a video is available for the level-complete
		/// placement, then with the result of the video played.
		/// </summary>
		void ConfigureRewardedVideoAdsView(LevelCompletionRewardedVideoAdsViewController.ViewState viewState)
		{
			// Searches inactive children too, and returns quietly when there is no dialog or it
			// has no video view. The Watch offer appears only while a video is available, whereas
			// every result state is shown.
			var view = _dialog == null ? null : _dialog.GetComponentInChildren<LevelCompletionRewardedVideoAdsView>(true);
			if (view == null) {
				return;
			}
			bool show = viewState != LevelCompletionRewardedVideoAdsViewController.ViewState.Watch ||
				RewardedVideoAdsPlaybackManagerFactory.GetRewardedVideoAdsPlaybackManager().IsVideoAvailableForPlacement(RewardedVideoAdsPlacement.RewardedVideoAdsPlacementLevelComplete);
			view.gameObject.SetActive(show);
			if (show) {
				view.Configure(new LevelCompletionRewardedVideoAdsViewController { levelCompletionViewController = this, viewState = viewState });
			}
		}

		/// <summary>
		/// A video watched to the end grants the placement's next reward (gems or an item).
		/// </summary>
		public void DidPlayVideo(bool result)
		{
			// Starts from WatchFailed, so a false result only redraws the offer with that state.
			// On success, the gem granter replaces the item granter when the next reward is
			// GEM_REWARD. Availability is checked after granting to choose between WatchSucceeded
			// and WatchSucceededAndReachedLimit.
			var viewState = LevelCompletionRewardedVideoAdsViewController.ViewState.WatchFailed;
			if (result) {
				var placement = RewardedVideoAdsPlacement.RewardedVideoAdsPlacementLevelComplete;
				IRewardedVideoAdsConfig config = RewardedVideoAdsConfigFactory.GetRewardedVideoAdsConfig();
				IRewardedVideoAdsRewardsGranter granter = new AppRewardedVideoAdsItemRewardGranter();
				if (config.NextReward(placement).rewardType == RewardedVideoAdsRewardsManagerFactory.GEM_REWARD) {
					granter = new AppRewardedVideoAdsGemRewardGranter();
				}
				config.GrantRewardsForPlacement(placement, granter);
				viewState = RewardedVideoAdsPlaybackManagerFactory.GetRewardedVideoAdsPlaybackManager().IsVideoAvailableForPlacement(placement)
					? LevelCompletionRewardedVideoAdsViewController.ViewState.WatchSucceeded
					: LevelCompletionRewardedVideoAdsViewController.ViewState.WatchSucceededAndReachedLimit;
			}
			ConfigureRewardedVideoAdsView(viewState);
		}

		/// <summary>
		/// Undoes what creating the dialog and OnViewShowEnd added. Removing a tutorial handler
		/// that was never added does nothing for C# events, so this also works when no post-game
		/// tutorial ran.
		/// </summary>
		public void OnViewDismiss(GameObject view)
		{
			view.GetComponent<Dialog>().UnsubscribeToViewEvents(this);
			RemoveListeners();
			
			if (levelWon && _levelWinView != null) {
				TutorialAction.PlayCollectionAnimation -= _levelWinView.PlayCollectionAnimation;
				TutorialAction.CloseDialog -= _levelWinView.OnClickClose;
				TutorialAction.CloseDialog -= _levelWinView.PlayCollectionAnimation;
			}
		}

		/// <summary>
		/// A win fills the leaderboard. When babies were acquired and the level's tutorial has
		/// post-game steps, it also hooks those steps to the win view and starts that tutorial. A
		/// loss only fills the leaderboard.
		/// </summary>
		public void OnViewShowEnd(GameObject view)
		{
			if (levelWon && _levelWinView != null) {
				if (_levelWinView.leaderboardView != null) {
					SetupLeaderboard(_levelWinView.leaderboardView);
				}

				if (babiesAcquired != null && appLevelData.tutorial != null) {
					if (appLevelData.tutorial.postGameSteps.Count > 0) {
						TutorialAction.PlayCollectionAnimation += _levelWinView.PlayCollectionAnimation;
						TutorialAction.CloseDialog += _levelWinView.OnClickClose;
						TutorialAction.CloseDialog += _levelWinView.PlayCollectionAnimation;
						Singleton<Tutorial>.Instance.Initialize(null, appLevelData.tutorial, appLevelData.tutorial.postGameSteps);
						Singleton<Tutorial>.Instance.StartTutorial();
					}
				}
			}
			else if (_levelLoseView != null && _levelLoseView.leaderboardView != null) {
				SetupLeaderboard(_levelLoseView.leaderboardView);
			}
		}
		
		private void AddListeners()
		{
			AndroidBackButtonManager.Instance.AndroidBackButtonPressedStack += OnAndroidBackButtonPressed;
		}
		
		private void RemoveListeners()
		{
			AndroidBackButtonManager.Instance.AndroidBackButtonPressedStack -= OnAndroidBackButtonPressed;
		}
		
		/// <summary>
		/// On the upsell, the back button counts as declining and loses the level. On a win it
		/// exits to the map aiming at the next level id; on a loss it exits without opening level
		/// selection.
		/// </summary>
		private void OnAndroidBackButtonPressed()
		{
			if (_dialog != null)
			{
				if (_dialog.gameObject.HasComponent<LevelLoseUpsellView>()) {
					LoseLevel();
				} else if (levelWon) {
					ExitToMap(true, false, GetLevelNumber()+1);
				} else {
					ExitToMap(false);
				}
			}
		}
		
		public bool ShouldShowReplayKitButton()
		{
			// The button needs both platform support for this level and a recording actually
			// stopped by StopRecordingIfNeeded.
			return ReplayKitUtils.IsReplayKitAvailable(appLevelData.LevelData.levelId) && _didRecordReplayKit;
		}

		public void StopRecordingIfNeeded()
		{
			if (ReplayKitUtils.IsCurrentlyRecording()) {
				ReplayKitUtils.StopRecording(false);
				_didRecordReplayKit = true;
			}
		}

		public void DiscardRecording()
		{
			ReplayKitUtils.DiscardRecording();
		}
		
		public void ShowReplayPreview()
		{
			ReplayKitUtils.ShowReplayPreview();
		}

		public int GetStarsCompleted()
		{
			return stars;
		}
		
		public int GetLevelNumber()
		{
			return appLevelData.levelData.levelId;
		}
		
		public string GetScoreText()
		{
			// The n0 format adds group separators and no decimals, e.g. 12345 becomes "12,345" in
			// an English culture.
			return string.Format("{0:n0}", _displayedScore);
		}
		
		/// <summary>
		/// Both getters read ExtraMovesBoost.Item, which is only known to exist when ShowView chose
		/// the upsell.
		/// </summary>
		public float GetExtraMovesCount()
		{
			return ExtraMovesBoost.Item.bonusAmount;
		}
		
		public int GetExtraMovesCost()
		{
			return ExtraMovesBoost.Item.favorCost;
		}
		
		public bool GetIsNewHighScore()
		{
			return newHighScore;
		}

		/// <summary>
		/// Waits one frame before AddMoves; FacebookConnectAndAddMoves runs it on the dialog after
		/// login.
		/// </summary>
		public IEnumerator AddMovesAfterFrame()
		{
			yield return null;
			AddMoves();
		}

		/// <summary>
		/// Hides the current dialog first. With no extra-moves item configured, the level is lost
		/// directly. Otherwise the boost is bought through BoostController with three callbacks, in
		/// order: continue the game, lose the level, or show the upsell again, which bypasses the
		/// once-only check in ShowView.
		/// </summary>
		public void AddMoves()
		{		
			_dialog.Hide();

			if (AppConstants.Instance.ExtraMovesItemId == 0) {
				LoseLevel();
				return;
			}

			IBoost boost = BoostController.Instance.GetBoostForItemId(AppConstants.Instance.ExtraMovesItemId);

			//Present a shop controller and then cancel->lose, skip->lose, purchase->add extra moves
			BoostController.Instance.PurchaseBoost(boost, 1, () =>
			{
				AppGameController.Instance.ContinuePlaying();
			}
			, () =>
			{
				LoseLevel();
			}
			, () =>
			{
				ShowUpsellView();
			});
		}
		
		/// <summary>
		/// Hides the current dialog, then lets ShowView pick the next one. For a lost level after
		/// the upsell, _didUpsell sends it to the lose dialog. The game controller is told
		/// afterwards.
		/// </summary>
		public void LoseLevel()
		{
			if (_dialog != null) {
				_dialog.Hide();
			}
			
			ShowView();
			AppGameController.Instance.LoseLevel();
		}

		public bool CanPlayLevel()
		{
			// Passes with infinite energy or energy at least equal to the cost, e.g. 5 energy
			// against a cost of 5 passes while 4 fails.
			return EnergyManager.Instance.IsInfiniteEnergyActive() || !(EnergyManager.Instance.Energy() < appLevelData.levelData.energyCost);
		}

		/// <summary>
		/// Energy is checked only after a loss; replaying from a win skips the check. In the
		/// out-of-energy store, a purchase retries the replay, while an error or cancel returns to
		/// the map.
		/// </summary>
		public void ReplayLevel(bool won)
		{
			if (!won && !CanPlayLevel()) {
				EnergyStoreViewController energyController = new EnergyStoreViewController();
				energyController.dialogName = "OutOfEnergyDialog";
				energyController.PostPurchaseSuccessAction = () =>
				{ 	
					DoReplay(won);
				};
				energyController.PostPurchaseErrorAction = () => { ExitToMap(false); };
				energyController.PostPurchaseCancelAction = () => { ExitToMap(false); };
				EnergyStoreViewController.Present(energyController);
			}
			else {
				DoReplay (won);
			}
		}

		/// <summary>
		/// A win replays toward the next level id and a loss passes 0. Both go to the map with
		/// replay requested and level selection open.
		/// </summary>
		private void DoReplay(bool won)
		{
			if (_dialog != null) {
				_dialog.gameObject.AddComponent<DialogHideWithoutAnimation>().destructionDelay = 0.3f;
			}
			
			DiscardRecording();
			
			int levelId = 0;
			if (won) {
				levelId = GetLevelNumber() + 1;
			}
			ExitToMap (true, true, levelId);
		}

		/// <summary>
		/// Discards any recording and lets the dialog vanish without animation after 0.3 s. It then
		/// requests the map transition with this level's results and asks for the interstitial at
		/// the end-dialog placement.
		/// </summary>
		public void ExitToMap(bool openLevelSelection, bool shouldReplay = false, int nextLevelId = 0)
		{
			DiscardRecording ();
			if (_dialog != null) {
				_dialog.gameObject.AddComponent<DialogHideWithoutAnimation>().destructionDelay = 0.3f;
			}
			ApplicationController.Instance.TransitionToMap(currentLevelId, nextLevelId, newLevelWon, shouldReplay, openLevelSelection);
			InterstitialAdsManagerFactory.GetInterstitialAdsManager().ShowInterstitialAd(InterstitialAdsPlacement.LevelCompleteAfterEndDialog);
		}

		public void FacebookConnectAndAddMoves()
		{
			AppFacebookHelper.Instance.Login(() =>
			{
				_dialog.StartCoroutine(AddMovesAfterFrame());
			});
		}
		
		public void SetupLeaderboard(LevelsLeaderboardView leaderboardView)
		{
			AppFacebookHelper.Instance.SetupLeaderboard(leaderboardView, appLevelData.levelData.levelId);
		}

		/// <summary>
		/// Each tick adds 0.05 s and shows score × min(1, elapsed / 2), so a score of 1000 shows
		/// 25, 50 and so on up to 1000. A score of 0 never sets the text. Because _totalTime and
		/// _displayedScore are not reset, a second run continues from where the first stopped.
		/// </summary>
		public IEnumerator UpdateScore(Belsavel.UI.FontController scoreText)
		{
			_waitForScoreUpdate = new WaitForSeconds(_scoreInterval);
			while (_displayedScore < score)
			{
				_totalTime += _scoreInterval;
				_displayedScore = (int)(Mathf.Min(1f, _totalTime / _scoreTime) * score);
				scoreText.text = GetScoreText();
				yield return _waitForScoreUpdate;
			}
		}
	}
}
