/*
 * Drives the global event leaderboard dialog: it picks prefabs by event type, supplies rows to the
 * table view, and keeps pinned copies of the local player's row above and below the scrolling
 * list. Present queues ShowView, which snapshots the canvas, loads the leaderboard, creates or
 * reuses the dialog and configures its view. Only then does it subscribe to context updates and
 * event endings, which OnViewDismiss undoes along with the queue entry. RefreshLeaderboardData is
 * the path for new data: it replaces the row list, clears the cached player index, reconfigures
 * the pinned rows and asks the view to reload. The rewards and info buttons log a tracking event,
 * then open separate dialogs.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.UI.Shortcuts;
using Belsavel.Rewards;
using Belsavel.LimitedTimeEvents;
using Belsavel.S8Linq;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using Belsavel.Game.UI;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public class AppGlobalEventLeaderboardDialogViewControllerConfig
    {
        /// <summary>
        /// globalEventType only chooses between the leaderboard and in-team prefab sets.
        /// leaderboardName is shown as the header when it is not empty.
        /// </summary>
        public ILimitedTimeEvent globalEvent;
        public GlobalEventType globalEventType;
        public string leaderboardName;
    }

    public class AppGlobalEventLeaderboardDialogViewController 
            : ITableViewDataSource
            , IViewEventSubscriber 
            , IViewDismissSubscriber
    {
        public const string kLeaderboardPrefabName = "GlobalEventLeaderboardDialog";
        public const string kLeaderboardRowPrefabName = "GlobalEventLeaderboardRow";
        public const string kLeaderboardRowPrefabNameWithPromotion = "GlobalEventLeaderboardRowwithpromotionbar"; 

        public const string kInTeamLeaderboardPrefabName = "GlobalEventInTeamRankDialog";
        public const string kInTeamLeaderboardRowPrefabName = "GlobalEventInTeamRankRow";
        public const string kInTeamLeaderboardRowPrefabNameWithPromotion = "GlobalEventInTeamRankRowwithpromotionbar";

        private ReusableDialog _dialog;
        private string _prefabName;
        private string _rowPrefabName;
        private string _rowPrefabNameWithPromotion;

        private AppGlobalEventLeaderboardDialogView _eventDialogView;
        
        // the two row objects to display static rows
        private GameObject _staticPlayerRowBottom;
        private GameObject _staticPlayerRowTop;

        /// <summary>
        /// Rows in the order returned by the shared leaderboard model. The list is replaced whole
        /// on each refresh and not edited in place.
        /// </summary>
        List<IGlobalEventLeaderboardUser> _leaderboardRowUsers = new List<IGlobalEventLeaderboardUser>();
        /// <summary>
        /// -1 means the player's position is not yet known; the StaticPlayerRowIndex getter fills
        /// it lazily.
        /// </summary>
        private int _staticPlayerRowIndex = -1;

        /// <summary>
        /// Rows without a promotion bar are 120 tall and rows with one are 160, both 570 wide.
        /// </summary>
        private static Vector2 kCellSize = new Vector2 (570, 120);
        private static Vector2 kCellSizeWithBar = new Vector2 (570, 160);
        private static Vector2 kCellSizeLandscape = new Vector2 (620, 120);
        private static Vector2 kCellSizeWithBarLandscape = new Vector2 (620, 160);

        // the row index of the player in the leaderboard data
        private int StaticPlayerRowIndex 
        { 
            get
            { 
                // The list is scanned only while the cache is negative, so a player missing from
                // the list is searched for again on every read. For example, if the player is the
                // fourth user, the getter stores and returns 3 until a refresh sets it back to -1.
                if(_staticPlayerRowIndex < 0)
                {
                    _staticPlayerRowIndex = -1;
                    for (int i = 0; i < (_leaderboardRowUsers.Count); i++)
                    {
                        var user = _leaderboardRowUsers[i];
                        if (user.LeaderboardUserInfo.UserId == UserInfo.Instance.Id)
                        {
                            _staticPlayerRowIndex = i;
                            break;
                        }
                    }
                }
                return _staticPlayerRowIndex;

            } 
            set{ _staticPlayerRowIndex = value;}
        }

        public ILimitedTimeEvent LimitedTimeEvent{ get{ return _limitedTimeEvent; } }
        public SpecialWorldEvent SpecialWorldEvent
        {
            get
            {
                if(_specialWorldEvent == null)
                {
                    // The as cast yields null for other event kinds, and then the cache stays
                    // null, so the cast is repeated on each read.
                    _specialWorldEvent = LimitedTimeEvent as SpecialWorldEvent;
                }
                return _specialWorldEvent;
            }
        }
        public string EventItemImage
        {
            get
            {
                if( _eventItemImage == null)
                {
                    // Looked up once by event id and cached; a null result is looked up again on
                    // the next read.
                    _eventItemImage = AppLimitedTimeEventUtil.GlobalEventGoalTypeImageNameByEventId(LimitedTimeEvent.EventId);
                }
                return _eventItemImage;
            }
        }

        public string LeaderboardName{ get { return _leaderboardName; } }
        public string HeaderDecorationImageName
        {
            get
            {
                if(SpecialWorldEvent != null)
                {
                    return SpecialWorldEvent.LeaderboardHeaderImageName;
                }

                // Null when the event is not a SpecialWorldEvent.
                return null;
            }
        }

        public int RemainingTime
        {
            get
            {
                // The difference between the event's end time and now, with now truncated to int.
                // For example, EndTime 5000 and Now 4200 give 800. It goes negative once the end
                // time has passed.
                return LimitedTimeEvent.EndTime - (int)TimeUtils.Now;
            }
        }

        private SpecialWorldEvent _specialWorldEvent;
        private ILimitedTimeEvent _limitedTimeEvent;

        private string _eventItemImage;   
        private string _leaderboardName;  

        public AppGlobalEventLeaderboardDialogViewController ( AppGlobalEventLeaderboardDialogViewControllerConfig config)
        {
            _limitedTimeEvent = config.globalEvent;
            _leaderboardName = config.leaderboardName;
            // Any type other than EventTypeLeaderboard gets the in-team prefab set, for the
            // dialog, the plain rows and the promotion-bar rows alike.
            if(config.globalEventType == GlobalEventType.EventTypeLeaderboard)
            {
                _prefabName = kLeaderboardPrefabName;
                _rowPrefabName = kLeaderboardRowPrefabName;
                _rowPrefabNameWithPromotion = kLeaderboardRowPrefabNameWithPromotion;
            } 
            else
            {
                _prefabName = kInTeamLeaderboardPrefabName;
                _rowPrefabName = kInTeamLeaderboardRowPrefabName;
                _rowPrefabNameWithPromotion = kInTeamLeaderboardRowPrefabNameWithPromotion;
            }
        }

        public static void Present(AppGlobalEventLeaderboardDialogViewController controller, ViewPresentation type = ViewPresentation.Background)
        {
            // Wraps ShowView so the presentation manager decides when the dialog appears.
            // OnViewDismiss removes the same ShowView delegate from it.
            var presentation = new LimitedTimeEventsPresentViewAction<AppGlobalEventLeaderboardDialogViewController>(controller.ShowView);

            ViewPresentationManager.Instance.Push(presentation, type);
        }

        private void ShowView()
        {
            MainCanvasSnapshotter.PauseAndDisplay();

            // Data is loaded before the dialog exists, so the row count is ready when Configure
            // makes this controller the table's data source. On the first show _eventDialogView is
            // still null, so no view refresh happens here.
            RefreshLeaderboardData ();
            ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>(_prefabName, delegate (ReusableDialog dialog){
                _dialog = dialog;

                _eventDialogView = dialog.gameObject.GetComponent<AppGlobalEventLeaderboardDialogView>();
                _eventDialogView.Configure(new AppGlobalEventLeaderboardDialogViewConfig{ controller = this } );

                dialog.SubscribeToViewEvents (this);
                dialog.GetOrAddComponent <AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent <SnapshotRemovalBehavior>();
                dialog.Show ();
                // Subscriptions start only after the dialog is shown, matching RemoveListeners in
                // OnViewDismiss.
                AddListeners();
            });
        }

        private void AddListeners()
        {
            GameContextController.OnGameContextUpdated += OnGameContextUpdated;
            AppLimitedTimeEventManager.OnLimitedTimeEventEnded += HandleLimitedTimeEventEnded;
        }

        private void RemoveListeners()
        {
            GameContextController.OnGameContextUpdated -= OnGameContextUpdated;
            AppLimitedTimeEventManager.OnLimitedTimeEventEnded -= HandleLimitedTimeEventEnded;

        }

        private void HandleLimitedTimeEventEnded(int eventId)
        {
            // Any event ending hides this dialog; eventId is not compared with this dialog's
            // event.
            _dialog.Hide();
        }

        #region Notification Callbacks
        public void OnGameContextUpdated(Dictionary<string,object> updatedKeys)
        {
            // Only updates that include the GlobalEventLeaderboard key trigger a reload; other
            // context changes are ignored.
            if(updatedKeys.ContainsKey("GlobalEventLeaderboard"))
            {
                RefreshLeaderboardData(); 
            }
        }
        #endregion

        #region ITableViewDataSource
        public void OnViewDismiss(GameObject view)
        {
            ViewPresentationManager.Instance.Remove(this.ShowView);
            RemoveListeners();

            _dialog.UnsubscribeToViewEvents (this);
        }

        public int GetNumberOfCellsForTableView(TableViewBase tableView)
        {
            if (_leaderboardRowUsers == null)
            {
                return 0;
            }
            return _leaderboardRowUsers.Count;
        }

        public Vector2 GetSizeForCellInTableView(TableViewBase tableView, int index)
        {            
            // Rows with any bar type other than None get the taller size, matching the promotion
            // prefab chosen in GetCellForIndexInTableView.
            if(_leaderboardRowUsers[index].BarType == Belsavel.LimitedTimeEvents.GlobalEvents.LeaderboardBarType.None)
            {
                return kCellSize;
            } 
            else
            {
                return kCellSizeWithBar;
            }

        }

        public GameObject GetCellForIndexInTableView(TableViewBase tableView, int index)
        {
            string prefabName = null;
            string fallbackPrefabName = null;
            if(_leaderboardRowUsers[index].BarType == Belsavel.LimitedTimeEvents.GlobalEvents.LeaderboardBarType.None)
            {
                prefabName = _rowPrefabName;
                fallbackPrefabName = _rowPrefabName;
            }
            else
            {
                prefabName = _rowPrefabNameWithPromotion;
                fallbackPrefabName = _rowPrefabNameWithPromotion;
            }

            // A recycled cell is filled at once. Otherwise an empty RectTransform placeholder is
            // returned immediately and the row prefab is loaded onto it, with SetupRow running in
            // the load callback, so the cell can be blank until loading completes.
            var view = tableView.GetReusableCell(prefabName);
            if(view == null) {
                view = new GameObject(prefabName, typeof(RectTransform));

                PrefabLoader.InstantiateOnObject(view, fallbackPrefabName, delegate(GameObject loadedObject) {

                    SetupRow (loadedObject, index);
                });            
            } else {
                SetupRow (view, index);
            }
            return view;
        }

        public void OnCellVisibilityChanged(VerticalTableView tableView, int index, bool visible){
            // Nothing happens until both pinned rows exist, which SetupStaticPlayerRows may finish
            // only after prefab loads.
            if( _staticPlayerRowBottom != null && _staticPlayerRowTop != null ){
                if(tableView.ScrollY == 0f){
                    ResetStaticPlayerRows(tableView);
                }
                
                // If the player is first, the top pinned row stands in while the real row is
                // hidden; if last, the bottom one does. Otherwise only the neighbouring rows
                // matter: when the row above or below leaves view, the matching pinned row is
                // shown only while the player's index is in the visible range. With no player in
                // the list the index is -1, so index 0 falls into the final branch;
                // ConfigureStaticPlayerRows has already hidden the pinned rows' parents in that
                // case.
                if(index == StaticPlayerRowIndex && StaticPlayerRowIndex == 0){
                    _staticPlayerRowTop.SetActive(!visible);
                }else if(index == StaticPlayerRowIndex && StaticPlayerRowIndex == _leaderboardRowUsers.Count - 1){
                    _staticPlayerRowBottom.SetActive(!visible);
                } else if(index == StaticPlayerRowIndex - 1) {
                    _staticPlayerRowTop.SetActive( !visible && tableView.VisibleCellRange.Contains(StaticPlayerRowIndex));
                }else if(index == StaticPlayerRowIndex + 1) {
                    _staticPlayerRowBottom.SetActive( !visible && tableView.VisibleCellRange.Contains(StaticPlayerRowIndex) );
                }
            }
        }

        void ResetStaticPlayerRows(VerticalTableView tableView){            
            // At the top of the list, the bottom row is shown when the player's row would end
            // below the table's height, treating every row as 120 tall. For example, index 9 in a
            // 1000-high table gives 10 * 120 = 1200 > 1000, so it is shown.
            _staticPlayerRowBottom.SetActive((StaticPlayerRowIndex + 1) * kCellSize.y > tableView.GetComponent<RectTransform>().rect.height);
            _staticPlayerRowTop.SetActive(false);
        }
        #endregion

        void SetupRow(GameObject loadedObject, int index){
            
            // Both table cells and pinned rows go through here, so the pinned rows show the same
            // user data and index as the player's table row.
            var newController = _leaderboardRowUsers[index];

            var rowView = loadedObject.GetComponentInChildren<AppGlobalEventLeaderboardRowView>(true);
            
            // RefreshLeaderboardData is passed as the refresh callback, so a row can trigger a
            // full reload of the list, the pinned rows and the table.
            rowView.Configure (new AppGlobalEventLeaderboardRowViewController {
                user = newController, 
                index = index, 
                refreshCallback = RefreshLeaderboardData,
                eventItemImage = EventItemImage
            });

        }

        public void RefreshLeaderboardData()
        {
            // The list is replaced before RefreshStaticRows because the cached player index must
            // be recomputed against the new list.
            _leaderboardRowUsers = GetLeaderboardList();

            RefreshStaticRows ();

            if(_eventDialogView != null )
            {
                _eventDialogView.Refresh();
            }
        }

        public void RefreshStaticRows(){
            // Setting -1 clears the cache, so the getter rescans on the next read.
            StaticPlayerRowIndex = -1;
            ConfigureStaticPlayerRows();
        }

        public void ShowInfoView()
        {
            int eventBracketId = ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventBracketId();
        
            // Logs the click with the current bracket id and the goal type id of the current
            // global event, then opens the FAQ view immediately.
            GlobalEventTracker.LogGlobalEvent ("GEHUD",
                "EventFaqHUD",
                "Click",
                eventBracketId,
                0,
                AppLimitedTimeEventUtil.GlobalEventGoalTypeIdByEventId(ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventId()),
                0L,
                string.Empty
            );
            GlobalEventInfoViewController.Present(new GlobalEventInfoViewController(), ViewPresentation.Immediate);
        }

        public void ShowRewardsView()
        {
            IAppGlobalEventLeaderboardRewardsData data;
            int eventBracketId = ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventBracketId();
            
            GlobalEventTracker.LogGlobalEvent ("GEHUD",
                "RewardIconHUD",
                "Click",
                eventBracketId,
                0,
                AppLimitedTimeEventUtil.GlobalEventGoalTypeIdByEventId(ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventId()),
                0L,
                string.Empty
            );
            // The router reads tiers and rewards from the rewards locator when the rewards dialog
            // asks for them.
            data = new AppGlobalEventLeaderboardRewardsRouter();

            AppGlobalEventLeaderboardRewardsDialogViewController.Present(new AppGlobalEventLeaderboardRewardsDialogViewController(data), ViewPresentation.Immediate);
        }

        List<IGlobalEventLeaderboardUser> GetLeaderboardList()
        {
            // RankUserList runs on the shared model first. Its UserList is then copied into a new
            // list, so the table keeps the same row list until the next refresh.
            GameContextModel<GlobalEventLeaderboardMessage, GlobalEventLeaderboard>.Instance.RankUserList();
            return new List<IGlobalEventLeaderboardUser>(GameContextModel<GlobalEventLeaderboardMessage, GlobalEventLeaderboard>.Instance.UserList.Cast<IGlobalEventLeaderboardUser>());
        }
        
        public void SetupStaticPlayerRows(
                Transform bottomParent, 
                Transform topParent )
        {
            // An existing row view under each parent is reused. Otherwise the plain row prefab,
            // not the promotion one, is loaded there, and ConfigureStaticPlayerRows runs again in
            // the load callback because the row only exists then.
            var sampleRowView = bottomParent.gameObject.GetComponentInChildren<AppGlobalEventLeaderboardRowView>(true);

            if (sampleRowView != null) {
                _staticPlayerRowBottom = sampleRowView.gameObject;
            } else {
                PrefabLoader.InstantiateOnObject (bottomParent.gameObject, _rowPrefabName, delegate(GameObject loadedObject) {
                    _staticPlayerRowBottom = loadedObject;
                    ConfigureStaticPlayerRows();
                });
            }

            sampleRowView = topParent.gameObject.GetComponentInChildren<AppGlobalEventLeaderboardRowView>(true);
            
            if (sampleRowView != null) {
                _staticPlayerRowTop = sampleRowView.gameObject;
            } else {
                PrefabLoader.InstantiateOnObject (topParent.gameObject, _rowPrefabName, delegate(GameObject loadedObject) {
                    _staticPlayerRowTop = loadedObject;
                    ConfigureStaticPlayerRows();
                });
            }


            // Configures whichever pinned rows already exist; rows still loading are handled by
            // their callbacks.
            ConfigureStaticPlayerRows();
        }

        void ConfigureStaticPlayerRows(){
            // When the player is not in the list, both pinned rows' parent objects are hidden
            // rather than the rows themselves.
            bool userInList = (StaticPlayerRowIndex != -1);

            if( _staticPlayerRowBottom != null ){
                if(userInList)
                    SetupRow(_staticPlayerRowBottom, StaticPlayerRowIndex);

                _staticPlayerRowBottom.transform.parent.gameObject.SetActive(userInList);
            }
            
            if( _staticPlayerRowTop != null ){
                if(userInList)
                    SetupRow(_staticPlayerRowTop, StaticPlayerRowIndex);

                _staticPlayerRowTop.transform.parent.gameObject.SetActive(userInList);
            }
        }
    }
}
