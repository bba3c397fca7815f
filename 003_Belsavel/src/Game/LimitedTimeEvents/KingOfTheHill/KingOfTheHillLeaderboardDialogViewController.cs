/*
 * Drives the King of the Hill leaderboard dialog: it creates the dialog view, serves leaderboard
 * rows to a table view and keeps two pinned copies of the current player's row in sync with
 * scrolling. Data comes from the shared leaderboard game-context model. GetLeaderboardData asks
 * the event manager to load, passing this controller as the delegate, and LoadedLeaderboard
 * records the outcome. Every data refresh re-ranks the model lists, picks the list for the
 * selected tab, invalidates the cached player index and then reconfigures the pinned rows and the
 * view. Listeners are added once the dialog is shown and removed in OnViewDismiss.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using UnityEngine.UI;



using Belsavel.Core;
using Belsavel.Core.GameContext;

using Belsavel.Social;
using Belsavel.Game;
using Belsavel.UI;

using Belsavel.Game.Rewards;
using Belsavel.LimitedTimeEvents.KingOfTheHill;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill {
	public class KingOfTheHillLeaderboardDialogViewController 
		: IKingOfTheHillLoadLeaderboardDelegate
		, ITableViewDataSource
		, IViewEventSubscriber
		, IViewShowEndSubscriber
		, IViewDismissSubscriber {

		/// <summary>
		/// Row heights in the table view: plain rows are 120 tall and rows with a bar are 152, both
		/// 544 wide.
		/// </summary>
		static Vector2 _cellSize = new Vector2(544f, 120f);
		static Vector2 _cellSizeWithBar = new Vector2(544f, 152f);

		Dialog 									_dialog = null;
		KingOfTheHillLeaderboardDialogView 		_leaderboardView = null;
		
		LeaderboardType 								_currentLeaderboardType = LeaderboardType.Bucketed;
		/// <summary>
		/// Rows of the selected tab; it is replaced on every data refresh and shares the model's
		/// list instead of copying it.
		/// </summary>
		List<KingOfTheHillLeaderboardUser> 				_currentList = new List<KingOfTheHillLeaderboardUser>();
		bool											_hasConnection = true;
		bool											_isLoadingLeaderboard = false;

		/// <summary>
		/// Cached position of the current player in _currentList; -1 means it is not cached, or the
		/// player is absent.
		/// </summary>
		private int 									_staticPlayerRowIndex = -1;
		private GameObject 								_staticPlayerRowBottom = null;
		private GameObject 								_staticPlayerRowTop = null;

		/// <summary>
		/// Lazily scans _currentList for the current user's id and caches the position. A miss
		/// leaves -1, so the next read scans again. Writing -1 forces a rescan after the list
		/// changes; for example, with the player fourth in the list, the first read returns 3 and
		/// later reads return the cached 3.
		/// </summary>
		int StaticPlayerRowIndex {
			get {
				if (_staticPlayerRowIndex >= 0) {
					return _staticPlayerRowIndex;
				}
				
				_staticPlayerRowIndex = -1;
				for (int i = 0; i < _currentList.Count; i++) {
					KingOfTheHillLeaderboardUser user = _currentList[i];
					if (user.LeaderboardUserInfo.UserId == UserInfo.Instance.Id) {
						_staticPlayerRowIndex = i;
						break;
					}
				}
				return _staticPlayerRowIndex;
			}
			set {
				_staticPlayerRowIndex = value;
			}
		}
		
		/// <summary>
		/// Queues ShowView with the presentation manager, and PushUnique keeps this controller type
		/// from being queued twice; RemoveListeners in OnViewDismiss later removes the same
		/// ShowView delegate.
		/// </summary>
		public static void Present(KingOfTheHillLeaderboardDialogViewController controller, ViewPresentation type) {
			ViewPresentationManagerExtensions.PushUnique<KingOfTheHillLeaderboardDialogViewController>(ViewPresentationManager.Instance, controller.ShowView, type);
		}
		
		/// <summary>
		/// Builds the dialog asynchronously. The view is configured with this controller before
		/// Show, and listeners are attached only after the dialog exists, because CloseDialog and
		/// the refresh handlers use _dialog and _leaderboardView.
		/// </summary>
		void ShowView() {
			ViewManagerExtensions.Create<Dialog>(ViewManagerRegistry.MainViewManager, "KOHEventLeaderboardView", (Dialog dialog) => {
					_dialog = dialog;
					_leaderboardView = dialog.gameObject.GetComponent<KingOfTheHillLeaderboardDialogView>();
					KingOfTheHillLeaderboardDialogViewConfig config = new KingOfTheHillLeaderboardDialogViewConfig(); 
					config.controller = this;
					_leaderboardView.Configure(config);	

					dialog.SubscribeToViewEvents(this);
					dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
					dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
					dialog.Show();

					AddListeners();
			});
		}

		void AddListeners() {
			TutorialAction.CloseDialog 					+= CloseDialog;
			UserInfo.OnUserInfoChanged 					+= OnUserInfoChanged;
			GameContextController.OnGameContextUpdated 	+= OnGameContextUpdated;
			FacebookManager.OnLoginSuccess 				+= FBLoginSuccess;	
			AppLimitedTimeEventManager.OnLimitedTimeEventEnded += HandleLimitedTimeEventEnded;
		}
		
		/// <summary>
		/// Must mirror AddListeners exactly, otherwise the static events keep this controller alive
		/// and keep calling it after dismissal.
		/// </summary>
		void RemoveListeners() {
			TutorialAction.CloseDialog 					-= CloseDialog;
			UserInfo.OnUserInfoChanged 					-= OnUserInfoChanged;
			GameContextController.OnGameContextUpdated 	-= OnGameContextUpdated;
			FacebookManager.OnLoginSuccess 				-= FBLoginSuccess;
			AppLimitedTimeEventManager.OnLimitedTimeEventEnded -= HandleLimitedTimeEventEnded;
		}

		/// <summary>
		/// Closes the dialog whenever any limited-time event ends; the event id is not checked.
		/// </summary>
		void HandleLimitedTimeEventEnded (int eventId)
		{
			CloseDialog();
		}
		
		public void CloseDialog() {
			_dialog.Hide();
		}
	
		void OnUserInfoChanged(UserInfo.UserInfoKeyType keyType) {
			RefreshLeaderboardView();
		}

		/// <summary>
		/// Removes the queued ShowView entry so the dialog is not re-presented, then detaches every
		/// listener and view subscription.
		/// </summary>
		public void OnViewDismiss(GameObject view) {
			if (ViewPresentationManager.Instance != null) {
				ViewPresentationManagerExtensions.Remove(ViewPresentationManager.Instance, ShowView);
			}
		
			RemoveListeners();
			_dialog.UnsubscribeToViewEvents(this);
		}

	    public void OnViewShowEnd(GameObject view) {}

		#region TableView
		public int GetNumberOfCellsForTableView(TableViewBase tableView) {
			if (_currentList == null) {
				return 0;
			} else {
				return _currentList.Count;
			}
		}
		
		/// <summary>
		/// A row is taller when its user carries any bar type other than None.
		/// </summary>
		public Vector2 GetSizeForCellInTableView(TableViewBase tableView, int index) {
			if (_currentList[index].BarType == LeaderboardBarType.None) {
				return _cellSize;
			} else {
				return _cellSizeWithBar;
			}
		}

		/// <summary>
		/// Returns a pooled cell when the table has one under the matching key. Otherwise it
		/// returns an empty RectTransform object at once and fills it when the prefab load callback
		/// runs, so a new cell stays blank until the load completes. Plain and bar rows use
		/// separate keys so a pooled cell is only reused for the same prefab.
		/// </summary>
		public GameObject GetCellForIndexInTableView(TableViewBase tableView, int index) {
			string key = null;
			string objectName = null;
			if (_currentList[index].BarType == LeaderboardBarType.None) {
				key = "KOHLeaderboardRow";
				objectName = "KOHLeaderboardRow";
			} else {
				key = "KOHLeaderboardRowBar";
				objectName = "KOHLeaderboardRowwithpromotionbar";
			}
			
			GameObject cell = tableView.GetReusableCell(key);
			if (cell == null) {
				cell = new GameObject(key, typeof(RectTransform));
	
				AppPrefabLoader.InstantiateOnObject(cell, objectName, delegate(GameObject loadedObject) {
					SetupRow(loadedObject, index);
				});
			} else {
				SetupRow(cell, index);
			}

			return cell;
		}

		/// <summary>
		/// Toggles the pinned player rows as cells scroll in and out, and only after both pinned
		/// rows have loaded. When the player is the first row, the top pin shows while that row is
		/// hidden; when the player is the last row, the bottom pin does the same. In other cases
		/// the neighbours drive it: the top pin shows when the row above the player hides while the
		/// player's index is still in the visible range, and the bottom pin mirrors that for the
		/// row below.
		/// </summary>
		public void OnCellVisibilityChanged(VerticalTableView tableView, int index, bool visible) {
			if (_staticPlayerRowBottom != null && _staticPlayerRowTop != null) {
				// At the top of the scroll, the pins are recomputed from scratch instead of from
				// per-cell changes.
				if (tableView.ScrollY == 0) {
					ResetStaticPlayerRows(tableView);
				}

				if (index == StaticPlayerRowIndex && StaticPlayerRowIndex == 0) {
					_staticPlayerRowTop.SetActive(!visible);
				} else if (index == StaticPlayerRowIndex && StaticPlayerRowIndex == _currentList.Count-1) {
					_staticPlayerRowBottom.SetActive(!visible);
				} else if (index == StaticPlayerRowIndex-1) {
					_staticPlayerRowTop.SetActive(!visible && tableView.VisibleCellRange.Contains(StaticPlayerRowIndex));
				} else if (index == StaticPlayerRowIndex+1) {
					_staticPlayerRowBottom.SetActive(!visible && tableView.VisibleCellRange.Contains(StaticPlayerRowIndex));
				}
			}
		}

		/// <summary>
		/// The bottom pin shows when the player's row would end below the table's visible height.
		/// For example, with the player at index 7 and a height of 800, 8 × 120 = 960 &gt; 800, so
		/// the pin shows. The check uses the plain row height even when bar rows are taller.
		/// </summary>
		void ResetStaticPlayerRows(VerticalTableView tableView) {
			_staticPlayerRowBottom.SetActive((((StaticPlayerRowIndex + 1) * _cellSize.y) > tableView.GetComponent<RectTransform>().rect.height));
			_staticPlayerRowTop.SetActive(false);
		}

		/// <summary>
		/// Gives each row its own item controller. refreshCallback lets the profile screen opened
		/// from the row trigger a full data refresh here.
		/// </summary>
		void SetupRow(GameObject loadedObject, int index) {
			KingOfTheHillLeaderboardItemView itemView = loadedObject.GetComponentInChildren<KingOfTheHillLeaderboardItemView>(true);
			KingOfTheHillLeaderboardUser user = _currentList[index];

			KingOfTheHillLeaderboardItemViewController controller = new KingOfTheHillLeaderboardItemViewController() {
				leaderboardType = _currentLeaderboardType, 
				user = user,
				index = index,
				refreshCallback = RefreshLeaderboardData, 
			};
			itemView.Configure(controller);
		}
		#endregion

		void FBLoginSuccess() {
			GetLeaderboardData(true);
		}

		public void InviteFriend() {
			AppFacebookManager.Instance.Invite();
		}

		public LeaderboardType GetLeaderboardType() {
			return _currentLeaderboardType;
		}

		/// <summary>
		/// Moves the top pinned row under a new parent and resets its local transform, so it sits
		/// at the origin of that parent with no inherited offset.
		/// </summary>
		public void ReparentTopStaticPlayerRow(Transform newParent) {
			if (_staticPlayerRowTop != null) {
				_staticPlayerRowTop.transform.parent = newParent;
				_staticPlayerRowTop.transform.localPosition = Vector3.zero;
				_staticPlayerRowTop.transform.localRotation = Quaternion.identity;
				_staticPlayerRowTop.transform.localScale = Vector3.one;
			}
		}

		/// <summary>
		/// Both pinned rows load asynchronously and in either order. Each callback calls
		/// ConfigureStaticPlayerRows, which null-checks each row, so whichever row arrives first is
		/// set up without waiting for the other.
		/// </summary>
		public void SetupStaticPlayerRows(Transform bottomParent, Transform topParent) {
			AppPrefabLoader.InstantiateOnObject(bottomParent.gameObject, "KOHLeaderboardRow", delegate(GameObject loadedObject) {
				_staticPlayerRowBottom = loadedObject;
				ConfigureStaticPlayerRows();
			});

			AppPrefabLoader.InstantiateOnObject(topParent.gameObject, "KOHLeaderboardRow", delegate(GameObject loadedObject) {
				_staticPlayerRowTop = loadedObject;
				ConfigureStaticPlayerRows();
			});

		}

		/// <summary>
		/// Fills each loaded pinned row with the player's data when the player is in the list. The
		/// visibility switch goes on the pin's parent container, so the whole pinned area hides
		/// when it should not appear.
		/// </summary>
		void ConfigureStaticPlayerRows() {
			bool shouldShowOnCurrentLeaderboard = CanShowStaticPlayerRowForCurrentLeaderboard();

			if (_staticPlayerRowBottom != null) {
				if (StaticPlayerRowIndex != -1) {
					SetupRow(_staticPlayerRowBottom, StaticPlayerRowIndex);
				}
				_staticPlayerRowBottom.transform.parent.gameObject.SetActive(shouldShowOnCurrentLeaderboard);
			}

			if (_staticPlayerRowTop != null) {
				if (StaticPlayerRowIndex != -1) {
					SetupRow(_staticPlayerRowTop, StaticPlayerRowIndex);
				}
				_staticPlayerRowTop.transform.parent.gameObject.SetActive(shouldShowOnCurrentLeaderboard);
			}
		}

		/// <summary>
		/// On the Friends tab the pin also stays hidden while the connect or invite prompt is due.
		/// Global and any other tab fall through to the plain "player is listed" check.
		/// </summary>
		bool CanShowStaticPlayerRowForCurrentLeaderboard() {
			switch (_currentLeaderboardType) {
				case LeaderboardType.Bucketed: {
					return StaticPlayerRowIndex != -1;
				}
				case LeaderboardType.Friends: {
					return (StaticPlayerRowIndex != -1) && !ShouldShowConnectFBDialog() && !ShouldShowInviteFriendsDialog();
				}
			}
			return StaticPlayerRowIndex != -1;	
		}

		public void ShowInfoView() {
			KingOfTheHillEventInfoViewController.Present(new KingOfTheHillEventInfoViewController(), ViewPresentation.Immediate);
		}
		
		public void ShowPrizesView() {
			KingOfTheHillRewardInfoDialogViewController.Present(new KingOfTheHillRewardInfoDialogViewController(), ViewPresentation.Immediate);
		}

		#region Data

		/// <summary>
		/// Returns the model's own list for the tab. When the model has no data, or the type is
		/// unknown, it returns a fresh empty list, so callers never get null.
		/// </summary>
		public List<KingOfTheHillLeaderboardUser> GetLeaderboardListByType(LeaderboardType type) {
			if (GameContextModel<KingOfTheHillLeaderboardMessage, KingOfTheHillLeaderboard>.Instance.HasData()) {
				if (type == LeaderboardType.Friends) {
					return GameContextModel<KingOfTheHillLeaderboardMessage, KingOfTheHillLeaderboard>.Instance.FriendList;
				} else if (type == LeaderboardType.Bucketed) {
					return GameContextModel<KingOfTheHillLeaderboardMessage, KingOfTheHillLeaderboard>.Instance.BucketedList;
				} else if (type == LeaderboardType.Global) {
					return GameContextModel<KingOfTheHillLeaderboardMessage, KingOfTheHillLeaderboard>.Instance.GlobalList;
				}
			}
			return new List<KingOfTheHillLeaderboardUser>();
		}

		/// <summary>
		/// The invite prompt is only for a connected user on the Friends tab whose loaded friend
		/// list is empty.
		/// </summary>
		public bool ShouldShowInviteFriendsDialog() {
			bool shouldShowInviteFriends = false;
			if (_currentLeaderboardType == LeaderboardType.Friends 
				&& FacebookManager.Instance.IsConnected() 
				&& GameContextModel<KingOfTheHillLeaderboardMessage, KingOfTheHillLeaderboard>.Instance.HasData() 
				&& GameContextModel<KingOfTheHillLeaderboardMessage, KingOfTheHillLeaderboard>.Instance.FriendList.Count == 0) {
				shouldShowInviteFriends = true;
			}

			return shouldShowInviteFriends;
		}
		
		public bool ShouldShowConnectFBDialog() {
			bool shouldShowConnectFB = false;
			if (_currentLeaderboardType == LeaderboardType.Friends && !FacebookManager.Instance.IsConnected()) {
				shouldShowConnectFB = true;
			}

			return shouldShowConnectFB;
		}

		/// <summary>
		/// The offline prompt shows when the last load failed or the model has never received data.
		/// </summary>
		public bool ShouldShowConnectionDialog() {
			return !_hasConnection || !GameContextModel<KingOfTheHillLeaderboardMessage, KingOfTheHillLeaderboard>.Instance.HasData();
		}

		/// <summary>
		/// The full-screen spinner shows only while loading with nothing to display; when a list is
		/// cached, it stays visible during reloads.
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
		#endregion

		#region GetKOHData
		public void OnGameContextUpdated(Dictionary<string, object> updatedKeys) {
			// Reacts only when the updated keys include the leaderboard entry.
			if (updatedKeys.ContainsKey("KingOfTheHillLeaderboard")) {
				RefreshLeaderboardData();
			}
		}

		public void ChangeLeaderboardType(LeaderboardType type) {
			_currentLeaderboardType = type;
			GetLeaderboardData();
		}
		
		/// <summary>
		/// Marks loading, starts the load, and then refreshes right away from whatever the model
		/// already holds, so cached rows are visible while the request runs.
		/// </summary>
		public void GetLeaderboardData(bool forceLoad = false) {
			_isLoadingLeaderboard = true;
			ManagedSingleton<KingOfTheHillEventManager>.Instance.LoadLeaderboard(this, forceLoad);
			RefreshLeaderboardData();
		}
		
		/// <summary>
		/// A failed load sets _hasConnection to false and clears the loading flag. Only new data
		/// triggers a full re-rank; otherwise just the view is redrawn so the spinner and prompts
		/// update.
		/// </summary>
		public void LoadedLeaderboard(bool success, bool newLeaderboardAvailable) {
			_hasConnection = success;
			_isLoadingLeaderboard = false;

			if (newLeaderboardAvailable) {
				RefreshLeaderboardData();
			} else {
				RefreshLeaderboardView();
			}
		}

		/// <summary>
		/// Order matters. The lists are ranked before one is picked, and the player index cache is
		/// cleared before the pinned rows read it, otherwise the pins would show a stale position.
		/// </summary>
		public void RefreshLeaderboardData() {
			GameContextModel<KingOfTheHillLeaderboardMessage, KingOfTheHillLeaderboard>.Instance.RankAllLists();
			_currentList = GetLeaderboardListByType(_currentLeaderboardType);

			RefreshStaticRows();
			RefreshLeaderboardView();
		}

		public void RefreshStaticRows() {
			StaticPlayerRowIndex = -1;
			ConfigureStaticPlayerRows();
		}

		void RefreshLeaderboardView() {
			if (_leaderboardView != null) {
				_leaderboardView.Refresh();
			}
		}

		/// <summary>
		/// True when any of the three lists has rows, regardless of which tab is selected.
		/// </summary>
		public bool HasData() {
			if (GameContextModel<KingOfTheHillLeaderboardMessage, KingOfTheHillLeaderboard>.Instance.HasData()) {
				return (GameContextModel<KingOfTheHillLeaderboardMessage, KingOfTheHillLeaderboard>.Instance.BucketedList.Count > 0)
					|| (GameContextModel<KingOfTheHillLeaderboardMessage, KingOfTheHillLeaderboard>.Instance.FriendList.Count > 0)
					|| (GameContextModel<KingOfTheHillLeaderboardMessage, KingOfTheHillLeaderboard>.Instance.GlobalList.Count > 0);
			} else {
				return false;
			}
		}

		public bool HasCurrentListData() {
			return _currentList != null && _currentList.Count > 0;
		}
		#endregion
	}
}
