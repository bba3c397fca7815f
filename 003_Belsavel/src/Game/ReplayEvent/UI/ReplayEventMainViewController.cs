/*
 * Drives the replay event dialog. Present queues ShowView, which creates the dialog, configures
 * ReplayEventMainView with this controller, subscribes to view events and adds static event
 * listeners that OnViewDismiss removes again. The controller is also the leaderboard's table data
 * source, serving rows from _currentList, which ChangeLeaderboardType picks from the shared
 * leaderboard singleton. _isLoadingLeaderboard is set by GetLeaderboardData and cleared by a
 * game-context update carrying leaderboard data or by a request error. The solo-prize methods
 * derive chest indexes, slider positions and texts from the current event's token thresholds,
 * stored as strings and parsed as integers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Belsavel.ReplayEvent;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Puzzle;
using Belsavel.Rewards;
using Belsavel.Social;
using Belsavel.Game.Rewards;
using Belsavel.Game.Rewards.UI;
using Belsavel.Game.ReplayEvent;
using Belsavel.Game.ReplayEvent.UI;
			
namespace Belsavel.Game.ReplayEvent.UI {
	public class ReplayEventMainViewController : ITableViewDataSource, 
												 IViewEventSubscriber,
												 IViewShowEndSubscriber, 
												 IViewDismissSubscriber {
		/// <summary>
		/// Row sizes: rows that carry a bar are 32 units taller than plain rows.
		/// </summary>
		private static Vector2 _cellSize = new Vector2(544, 120);
		private static Vector2 _cellSizeWithBar = new Vector2(544, 152);
		Dialog _dialog = null;
		ReplayEventMainLeaderboardView _leaderboardView = null;
		ReplayEventMainView _mainView = null;
		LeaderboardType _currentLeaderboardType = LeaderboardType.Bucketed;
		/// <summary>
		/// Rows shown in the table; null when the leaderboard has no data, which the row count
		/// treats as zero rows.
		/// </summary>
		List<Belsavel.ReplayEvent.ReplayEventLeaderboardUser> _currentList = new List<Belsavel.ReplayEvent.ReplayEventLeaderboardUser>();
		/// <summary>
		/// True from a leaderboard request until data arrives or the request fails.
		/// </summary>
		bool _isLoadingLeaderboard = false;
		bool _hasConnection = true;

		/// <summary>
		/// Queued under the ShowView delegate; OnViewDismiss removes that same delegate from the
		/// queue.
		/// </summary>
		public static void Present(ReplayEventMainViewController controller, ViewPresentation type) {
			ViewPresentationManager.Instance.PushUnique<ReplayEventMainViewController>(controller.ShowView, type);
		}

		void ShowView() {
			ViewManagerRegistry.MainViewManager.Create<Dialog>("ContentReplayEventDialog", delegate(Dialog dialog) {
				_dialog = dialog;
				this._mainView = dialog.gameObject.GetComponent<ReplayEventMainView>();
				this._mainView.Configure(new ReplayEventMainConfig {
					controller = this
				});
				dialog.SubscribeToViewEvents(this);
				dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
				dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
				dialog.Show();
				// Listeners are added only once the dialog exists, because several of them call
				// CloseDialog on _dialog.
				AddListeners();
			});
		}

		void AddListeners() {
			TutorialAction.CloseDialog += CloseDialog;
			UserInfo.OnUserInfoChanged += OnUserInfoChanged;
			Belsavel.Core.GameContext.GameContextController.OnGameContextUpdated += OnGameContextUpdated;
			AppReplayEventDelegate.OnLeaderboardAPIRequestSuccess += LeaderboardRequestSucess;
			AppReplayEventDelegate.OnLeaderboardAPIRequestError += LeaderboardRequestError;
			Belsavel.Social.FacebookManager.OnLoginSuccess += FBLoginSuccess;
			AppReplayEventDelegate.OnAppReplayEventExpired += CloseDialog;
			AppReplayEventDelegate.OnAppReplayEventStarted += CloseDialog;
		}

		/// <summary>
		/// Must mirror AddListeners exactly; a handler left on these static events would keep
		/// calling into this controller after its dialog is gone.
		/// </summary>
		void RemoveListeners() {
			TutorialAction.CloseDialog -= CloseDialog;
			UserInfo.OnUserInfoChanged -= OnUserInfoChanged;
			Belsavel.Core.GameContext.GameContextController.OnGameContextUpdated -= OnGameContextUpdated;
			AppReplayEventDelegate.OnLeaderboardAPIRequestSuccess -= LeaderboardRequestSucess;
			AppReplayEventDelegate.OnLeaderboardAPIRequestError -= LeaderboardRequestError;
			Belsavel.Social.FacebookManager.OnLoginSuccess -= FBLoginSuccess;
			AppReplayEventDelegate.OnAppReplayEventExpired -= CloseDialog;
			AppReplayEventDelegate.OnAppReplayEventStarted -= CloseDialog;
		}

        /// <summary>
        /// Closing is blocked only in the world-map tutorial state.
        /// </summary>
        public bool CanCloseDialog() {
            bool inTutorial = Singleton<ApplicationController>.Instance.WorldMapController.stateController.
				CurrentState == WorldMapState.WorldMapStateWorldMapTutorial;
            return !inTutorial;
        }

		public void CloseDialog() {
			_dialog.Hide();
		}

		/// <summary>
		/// Any user info change forces a reload, but only once the leaderboard view has been
		/// loaded.
		/// </summary>
		private void OnUserInfoChanged(UserInfo.UserInfoKeyType keyType) {
			if (_leaderboardView != null) {
				GetLeaderboardData(true);
			}
		}

		public void SetLeaderboardView(ReplayEventMainLeaderboardView view) {
			_leaderboardView = view;
		}

		public void OnViewDismiss(GameObject view) {
			if (ViewPresentationManager.Instance != null) {
				ViewPresentationManager.Instance.Remove(ShowView);
			}
			RemoveListeners();
			_dialog.UnsubscribeToViewEvents(this);
		}

		public void OnViewShowEnd(GameObject view) {
			TutorialAction.OnReplayTokensButtonPressed();
		}

		public int GetNumberOfCellsForTableView(TableViewBase tableView) {
			if (_currentList == null) {
				return 0;
			}

			return _currentList.Count;
		}

		public Vector2 GetSizeForCellInTableView(TableViewBase tableView, int index) {
			if (_currentList[index].barType == Belsavel.ReplayEvent.LeaderboardBarType.None) {
				return _cellSize;
			} else {
				return _cellSizeWithBar;
			}
		}

		/// <summary>
		/// Cells are reused by prefab name, so plain rows and bar rows never mix. A new cell is an
		/// empty RectTransform object that is returned at once while its content loads into it, and
		/// the row is configured in the load callback; a reused cell is configured immediately.
		/// </summary>
		public GameObject GetCellForIndexInTableView(TableViewBase tableView, int index) {
			string prefabName = null;
			string jsonName = null;

			if (_currentList[index].barType == Belsavel.ReplayEvent.LeaderboardBarType.None) {
				prefabName = "ReplayEventLeaderboardRow";
				jsonName = "ContentReplayLeaderboardRow";
			} else {
				prefabName = "ReplayEventLeaderboardRowBar";
				jsonName = "ContentReplayLeaderboardRowwithpromotionbar";
			}

			GameObject cellObject = tableView.GetReusableCell(prefabName);
			if (cellObject == null) {
				cellObject = new GameObject(prefabName, typeof(RectTransform));
				AppPrefabLoader.InstantiateOnObject(cellObject, jsonName, delegate(GameObject loadedObject) {
					SetupRow(loadedObject, index);
				});
			} else {
				SetupRow(cellObject, index);
			}
			return cellObject;
		}

		void SetupRow(GameObject loadedObject, int index) {
			// Passing true includes inactive children, so the item view is found even when it is
			// disabled.
			ReplayEventLeaderboardItemView itemView = loadedObject.GetComponentInChildren<ReplayEventLeaderboardItemView>(true);
			Belsavel.ReplayEvent.ReplayEventLeaderboardUser cellUser = _currentList[index];
			itemView.Configure(new ReplayEventLeaderboardItemViewController() 
			                        {
			 							leaderboardType = _currentLeaderboardType,
										user = cellUser,
										index = index 
									});
		}

		public void FacebookLogin() {
			AppFacebookManager.Instance.Login();
		}

		void FBLoginSuccess() {
			GetLeaderboardData(true);
		}

		public void InviteFriend() {
			AppFacebookManager.Instance.Invite();
		}

		/// <summary>
		/// Also called with the current type to pick up lists that were replaced after an update.
		/// </summary>
		public void ChangeLeaderboardType(LeaderboardType type) {
			_currentLeaderboardType = type;
			_currentList = GetLeaderboardListByType(type);
		}

		public LeaderboardType GetLeaderboardType() {
			return _currentLeaderboardType;
		}

		public void ShowInfoView(ReplayEventInfoType infoType) {
			var controller = new ReplayEventInfoViewController(infoType);
			ReplayEventInfoViewController.Present(controller, ViewPresentation.Immediate);
		}

		/// <summary>
		/// Returns null when the leaderboard has no data, or for a type not handled here.
		/// </summary>
		public List<ReplayEventLeaderboardUser> GetLeaderboardListByType(LeaderboardType type) {
			if (Belsavel.ReplayEvent.ReplayEventProgressLeaderboard.Instance.HasData()) {
				switch (type) {
					case LeaderboardType.Friends:
						return Belsavel.ReplayEvent.ReplayEventProgressLeaderboard.Instance.FriendList;
					case LeaderboardType.Bucketed:
						return  Belsavel.ReplayEvent.ReplayEventProgressLeaderboard.Instance.BucketedList;
					case LeaderboardType.HallOfFame:
						return Belsavel.ReplayEvent.ReplayEventProgressLeaderboard.Instance.HallOfFameList;
				}
			}
			return null;
		}

		/// <summary>
		/// The manager reports whether it will request new data, and the lists are ranked either
		/// way. When a request is under way, the loading flag is set and the view refreshed so it
		/// can show its loading state.
		/// </summary>
		public void GetLeaderboardData(bool forceLoad = false) {
			bool willUpdateLeaderboard = ReplayEventManager.Instance.GetReplayEventLeaderboardProgress(forceLoad);
			ReplayEventProgressLeaderboard.Instance.RankAllLists();
			if (willUpdateLeaderboard) {
				_isLoadingLeaderboard = true;
				RefreshLeaderboardView();
			}
		}

		/// <summary>
		/// True only on the friends tab, for a connected player whose loaded friend list is empty.
		/// </summary>
		public bool ShouldShowInviteFriendsDialog() {
			if (_currentLeaderboardType == LeaderboardType.Friends && 
				FacebookManager.Instance.IsConnected() && 
				ReplayEventProgressLeaderboard.Instance.HasData() && 
				ReplayEventProgressLeaderboard.Instance.FriendList.Count == 0 ) {
				return true;
			}
			return false;
		}

		public bool ShouldShowConnectFBDialog() {
			if (_currentLeaderboardType == LeaderboardType.Friends && 
				!FacebookManager.Instance.IsConnected()) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// True after a failed request, or while nothing is loaded.
		/// </summary>
		public bool ShouldShowConnectionDialog() {
			return !_hasConnection || !ReplayEventProgressLeaderboard.Instance.HasData();
		}

		/// <summary>
		/// Covers event weeks up to and including 2.
		/// </summary>
		public bool ShouldShowHallOfFameComingSoon() {
			return (GameContextModel<AppConstantsMessage, AppConstants>.Instance.ReplayEventWeek <= 2 &&
					_currentLeaderboardType == LeaderboardType.HallOfFame);
		}

		/// <summary>
		/// The spinner replaces the table only when there are no rows; existing rows stay visible
		/// during a reload.
		/// </summary>
		public bool ShouldShowMainSpinner() {
			return _isLoadingLeaderboard && !HasCurrentListData();
		}

		public bool IsLoadingLeaderboard() {
			return _isLoadingLeaderboard;
		}

		public bool HasConnection() {
			return _hasConnection;
		}

		public void LeaderboardRequestSucess() {
			_hasConnection = true;
		}

		/// <summary>
		/// Ends loading, marks the connection as lost and lets both views redraw; _mainView is set
		/// in ShowView before any listener is added.
		/// </summary>
		public void LeaderboardRequestError() {
			_isLoadingLeaderboard = false;
			_hasConnection = false;
			_mainView.RefreshOnError();
			if (_leaderboardView != null) {
				_leaderboardView.RefreshLoadingButton();
			}
		}

		/// <summary>
		/// Acts only when the leaderboard key changed: it re-ranks, re-reads the current tab's list
		/// from the singleton, ends loading and refreshes.
		/// </summary>
		public void OnGameContextUpdated(Dictionary<string, object> updatedKeys) {
			if (updatedKeys.ContainsKey("ReplayEventProgressLeaderboard")) {
				Belsavel.ReplayEvent.ReplayEventProgressLeaderboard.Instance.RankAllLists();
				ChangeLeaderboardType(_currentLeaderboardType);
				_isLoadingLeaderboard = false;
				RefreshLeaderboardView();
			}
		}

		void RefreshLeaderboardView() {
			if (_leaderboardView != null) {
				_leaderboardView.Refresh();	
			}
		}

		#region ReplayEventMainSoloPrizesView
		/// <summary>
		/// Index of the first threshold that the cached progress has not reached. With thresholds
		/// 10, 25 and 50, progress 0 gives 0 and 12 gives 1, while 60 passes all of them and gives
		/// the last index, 2. With no thresholds the result is -1.
		/// </summary>
		public int NextSoloPrizeIndex() {
			int progress = ReplayEventManager.Instance.
									GetCachedReplayEventProgress(ReplayEventManager.Instance.GetCurrentReplayEvent());
			string[] thresholds = TokenRewardThresholds();
		    for (int i = 0; i < thresholds.Length; ++i) {
		        if (progress < int.Parse(thresholds[i])) {
		            return i;
		        }
		    }
		    return thresholds.Length - 1;
		}

		public bool IndexIsNextPrizeIndex(int index) {
			return index == NextSoloPrizeIndex();
		}

		public bool HasData() {
			if (Belsavel.ReplayEvent.ReplayEventProgressLeaderboard.Instance.HasData()) {
				return Belsavel.ReplayEvent.ReplayEventProgressLeaderboard.Instance.BucketedList.Count > 0 ||
					Belsavel.ReplayEvent.ReplayEventProgressLeaderboard.Instance.FriendList.Count > 0 ||
						Belsavel.ReplayEvent.ReplayEventProgressLeaderboard.Instance.HallOfFameList.Count > 0;
			}
			return false;
		}

		public bool HasCurrentListData() {
				return _currentList != null && _currentList.Count > 0;
		}

		public string[] TokenRewardThresholds() {
			return ReplayEventManager.Instance.GetCurrentReplayEvent().Rewards.tokenRewardsMessage.keys;
		}

		public int SoloRewardProgress() {
			int progress = ReplayEventManager.Instance.GetCachedReplayEventProgress(ReplayEventManager.Instance.
															 GetCurrentReplayEvent());
			return progress;
		}

		/// <summary>
		/// Finds the chest whose threshold is not yet reached, clamped to the last one. It then
		/// interpolates from that chest's slider value toward the next one, or 100 past the last,
		/// by how far progress lies between the previous threshold (0 for the first) and this one.
		/// With thresholds 10, 25, 50 and slider values 0, 30, 65: progress 12 gives chest 1,
		/// completion (12-10)/15 ≈ 0.13 and slider 30 + 35 × 0.13 ≈ 34.7; progress 60 gives chest
		/// 2, completion 1.4 and slider 114, capped at 100.
		/// </summary>
		public float SoloRewardProgressCompletion(float[] prizeImageSliderThresholds) {
			int chestIndex = 0;
			float progress = SoloRewardProgress();
			string[] thresholds = TokenRewardThresholds();
			// Without thresholds there is nothing to index below, so the slider stays at 0.
			if (thresholds.Length == 0) {
				return 0f;
			}
			for (int i = 0; i < thresholds.Length; ++i) {
		        int threshold = int.Parse(thresholds[i]);
				if (progress < threshold) break;
				++chestIndex;
			}
			chestIndex = Mathf.Min(chestIndex, thresholds.Length - 1);

			float progressCompletion = 0f;
			float sliderLowerValue = prizeImageSliderThresholds[chestIndex];
			float sliderValue = sliderLowerValue;
			float lowerValue = 0;
			if (chestIndex > 0 && chestIndex < thresholds.Length) {
				lowerValue = int.Parse(thresholds[chestIndex-1]);
			}

			float difference = int.Parse(thresholds[chestIndex]) - lowerValue;
			progressCompletion = (progress - lowerValue) / difference;

			float sliderHigherValue = 100;
			if (chestIndex < prizeImageSliderThresholds.Length - 1) {
				sliderHigherValue = prizeImageSliderThresholds[chestIndex+1];
			}
			sliderValue += (sliderHigherValue - sliderLowerValue) * progressCompletion;
			return Mathf.Min(sliderValue, 100);
		}

		/// <summary>
		/// The threshold string is the key into the event's token reward data.
		/// </summary>
		public List<AppItemReward> RewardsForThreshold(string threshold) {
			PuzzleItemRewardListMessage rewardMessage = ReplayEventManager.Instance.GetCurrentReplayEvent().
				Rewards.tokenRewardsMessage.data[threshold];
			return AppRewardFactory.GetRewardsForRewardListMessage(rewardMessage);
		}

		/// <summary>
		/// Built from the last threshold's rewards: the seconds of the first infinite-energy
		/// reward, rounded down to whole hours, fill the description, using the singular hour key
		/// for exactly 1. 7200 seconds gives 2 with the plural key. Returns empty when there are no
		/// thresholds or no such reward.
		/// </summary>
		public string SoloPrizeRewardDescriptionText() {
			string[] thresholds = TokenRewardThresholds();
			if (thresholds.Length == 0) {
				return string.Empty;
			}
			string bonusThreshold = thresholds[thresholds.Length - 1];
			List<AppItemReward> rewards = RewardsForThreshold(bonusThreshold);
			AppItemReward timeReward = null;
		    for (int i = 0; i < rewards.Count; ++i) {
				if (rewards[i].BonusTypeOfItem() == BonusType.BonusTypeInfiniteEnergy) {
					timeReward = rewards[i];
					break;
				}
		    }

			if (timeReward == null) {
				return string.Empty;
			}

			int seconds = timeReward.Count();
			TimeSpan delta = new TimeSpan(0, 0, seconds);
			int roundedDownHours = Mathf.FloorToInt((float)delta.TotalHours);
			string strHours = null;
			if (roundedDownHours == 1) {
				strHours = AppStrings.Instance.StringForKey("TIME:HOUR", roundedDownHours);
			} else {
				strHours = AppStrings.Instance.StringForKey("TIME:HOURS", roundedDownHours);
			}

			string preFormat = AppStrings.Instance.StringForKey("REPLAYEVENT:SOLO_PRIZES:PRIZES_DESCRIPTION");
			return string.Format(preFormat, strHours);
		}

		/// <summary>
		/// Negative remaining time is clamped to 0. Only whole days count: 1 day 20 hours shows 1
		/// with the singular key, and anything under a day shows 0 with the plural key.
		/// </summary>
		public string DaysRemainingInEvent() {
			int seconds = (int)(ReplayEventManager.Instance.GetCurrentReplayEvent().EndTime - TimeUtils.Now);
			seconds = Mathf.Max(0, seconds);
			TimeSpan delta = new TimeSpan(0, 0, seconds);
			string preFormat = AppStrings.Instance.StringForKey("REPLAYEVENT:MAIN:TIME_LEFT_PLURAL");
			if (delta.Days == 1) {
				preFormat = AppStrings.Instance.StringForKey("REPLAYEVENT:MAIN:TIME_LEFT_SINGULAR");
			}
			string result = string.Format(preFormat, delta.Days);
			return result;
		}

		/// <summary>
		/// The league name and both league images are looked up from this league id.
		/// </summary>
		public int GetLeague() {
			return ReplayEventManager.Instance.GetUserLeague();
		}

		public string GetLeagueName() {
			int league = GetLeague();
			return ReplayEventManager.Instance.GetNameForLeagueId(league);
		}

		public string GetLeagueHeaderImage() {
			return ReplayEventUtils.GetHeaderImageForLeague(GetLeague());
		}

		public string GetLeagueMedalImage() {
			return ReplayEventUtils.GetMedalImageForLeague(GetLeague());
		}
		#endregion
	}
}
