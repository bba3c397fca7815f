/*
 * Builds and runs the global event team dialog. It is the data source and delegate of the dialog
 * view and the parent data source of every team row. Present queues ShowView, and ShowView loads
 * the dialog, configures it, subscribes to its view events and then to game context and event end
 * notifications. On show begin one row controller per team is created in the last saved display
 * order. On show end the grid's row positions are recorded, and RefreshTeamDisplayOrder then
 * re-ranks, tweens any row whose index changed into the slot for its new index, and saves the new
 * order. Dismissal unhooks the listeners and disposes all rows.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.UI;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public class GlobalEventTeamDialogViewController : IGlobalEventTeamDialogRowViewControllerDataSource, 
                                                       IGlobalEventTeamDialogViewDelegate, 
                                                       IGlobalEventTeamDialogViewDataSource,
                                                       IViewEventSubscriber, IViewShowBeginSubscriber, IViewShowEndSubscriber, IViewDismissSubscriber
    {
        /// <summary>
        /// Set in the ShowView callback; the event-end handler and OnViewDismiss use it.
        /// </summary>
        private ReusableDialog _dialog;
        private GlobalEventTeamDialogView _view;
        private List<GlobalEventTeamDialogRowViewController> _teamRows = new List<GlobalEventTeamDialogRowViewController>();
        /// <summary>
        /// Anchored positions of the grid slots, captured once in OnViewShowEnd and indexed by
        /// display index; RefreshTeamDisplayOrder moves rows to these.
        /// </summary>
        private List<Vector3> _teamRowPositions = new List<Vector3>();
        
        // Eligibility
        private bool _viewShowEnded;
        
        // Global Event
        SpecialWorldEvent                   _globalEvent;
        
        public GlobalEventTeamDialogViewController()
        {
            // Ranking here means NumberOfTeams and the TeamList order are ready when
            // OnViewShowBegin builds the rows.
            GlobalEventLeaderboard.Instance.RankTeamList();
            GlobalEventLeaderboard.Instance.RankUserList();
        }
        
        public int EventId 
        {
            get{ return GlobalEvent.EventId; }
        }
        
        public string TeamImageName 
        {
            get { return GlobalEvent.TeamImageName; }
        }
        
        public int PlayerRank 
        {
            get { return GlobalEventLeaderboard.Instance.RankForPlayerUser(); }
        }
        
        public long PlayerTotalPoints
        {
            get { return ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventProgress().Points; }
        }
        
        public string EventGoalImageName
        {
            get { return AppLimitedTimeEventUtil.GlobalEventGoalTypeImageNameByEventId(GlobalEvent.EventId); }
        }
        
        public long TimeLeft
        {
            get { return AppLimitedTimeEventUtil.GetRemainingTimeForEvent(GlobalEvent.EventId); }
        }
        
        /// <summary>
        /// Fetched on first read; if the active event isn't a SpecialWorldEvent the cast gives
        /// null, nothing is cached, and the next read tries again.
        /// </summary>
        public SpecialWorldEvent GlobalEvent
        {
            get 
            { 
                if (this._globalEvent == null)
                    this._globalEvent = LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as SpecialWorldEvent;
                
                return this._globalEvent;
            }
        }
        
        public int NumberOfTeams
        {
            get
            {
                return GlobalEventLeaderboard.Instance.TeamList.Count;
            }
        }
        
        /// <summary>
        /// ShowView is queued, not called directly, and OnViewDismiss removes that same delegate
        /// from the manager.
        /// </summary>
        public static void Present(GlobalEventTeamDialogViewController controller, ViewPresentation type)
        {
            ViewPresentationManager.Instance.PushUnique<GlobalEventTeamDialogViewController>(controller.ShowView, type);
        }
        
        private void ShowView()
        {
            Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();
            
            ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>("GlobalEventTeamDialog", (dialog) =>
            {
                this._dialog = dialog;
                this._view = dialog.GetComponent<GlobalEventTeamDialogView>();

                this._view.Configure(new GlobalEventTeamDialogViewConfig
                {
                    viewDelegate = this,
                    viewDataSource = this,
                });
                
                // Enable the grid layout group to auto-position rows vertically based on index order.
                this._view.GetParentContainer().enabled = true;
                
                // The controller subscribes before Show so the show begin and end events, which
                // build and place the rows, reach it.
                dialog.SubscribeToViewEvents(this);                                      
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                dialog.Show();
                
                // These listeners are added only once the dialog is shown, and OnViewDismiss
                // removes them.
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
        
        /// <summary>
        /// The dialog hides when any limited time event ends; the event id isn't checked.
        /// </summary>
        private void HandleLimitedTimeEventEnded(int eventId)
        {
            this._dialog.Hide();
        }
        
        public void OnGameContextUpdated(Dictionary<string, object> updatedKeys)
        {
            // Only leaderboard or progress updates reorder the rows, and before show end the
            // reorder returns at once.
            if (updatedKeys.ContainsKey("GlobalEventLeaderboard") || updatedKeys.ContainsKey("GlobalEventProgress"))
            {
                this.RefreshTeamDisplayOrder();
            }
        }
        
        public void OnViewDismiss(GameObject view)
        {
            if (ViewPresentationManager.Instance != null)
                ViewPresentationManager.Instance.Remove(this.ShowView);
            
            this.RemoveListeners();
            this._dialog.UnsubscribeToViewEvents(this);
            
            // Disposing and clearing the rows also stops a pending OnViewShowEnd retry, since that
            // retry only runs while rows remain.
            for(int i = 0; i < _teamRows.Count(); i++)
            {
                _teamRows[i].Dispose();
            }   
            _teamRows.Clear();
            _teamRowPositions.Clear();
        }
        
        public void OnViewShowBegin(GameObject view)
        {
            // The saved order is used only when its length equals the team count: with 4 teams and
            // a saved order of [7, 2, 9, 4], row 0 shows team 7. Otherwise rows follow the ranked
            // TeamList. In both cases each row's Index is its loop position.
            int[] teamDialogRowDisplayOrder = GlobalEventUtils.GetTeamDialogDisplayOrder();
            for (int i = 0; i < this.NumberOfTeams; i ++)
            {
                GlobalEventLeaderboardTeam teamInfo = null;
                
                // If teams are being presented for the first time, get info for corresponding index from the sorted Leaderboard list.
                if (teamDialogRowDisplayOrder.Length == this.NumberOfTeams)
                {
                    int teamId = teamDialogRowDisplayOrder[i];
                    teamInfo = GlobalEventLeaderboard.Instance.TeamInfoForTeamId(teamId);
                }
                else
                {
                    teamInfo = GlobalEventLeaderboard.Instance.TeamList[i];
                }
                
                GlobalEventTeamDialogRowViewController teamRowController = new GlobalEventTeamDialogRowViewController(this, teamInfo);
                teamRowController.Index = i;
                // Every row shares the same grid container, and with the grid enabled the rows are
                // stacked in child order.
                teamRowController.ParentContainer = this._view.GetParentContainer().transform;
                teamRowController.Present();
                this._teamRows.Add(teamRowController);
            }
        }
        
        public void OnViewShowEnd(GameObject view)
        {
            // A row whose prefab is still loading has no transform yet: the positions are recorded
            // on a later frame, once every row is there, unless the dialog was dismissed meanwhile.
            if (this._teamRows.Exists(row => row.ViewTransform == null))
            {
                CoroutineHelper.WaitOneFrame(() =>
                {
                    if (this._teamRows.Count > 0)
                        this.OnViewShowEnd(view);
                });
                return;
            }

            // The flag is set only once positions can be recorded, so leaderboard updates that
            // arrive earlier don't move rows.
            _viewShowEnded = true;

            for (int i = 0; i < this._teamRows.Count; i++)
            {
                GlobalEventTeamDialogRowViewController row = this._teamRows[i];
                // The rows are in index order at this point, so slot i gets the position of the
                // row shown at index i.
                this._teamRowPositions.Add(row.ViewTransform.anchoredPosition3D);
            }
            
            this.RefreshTeamDisplayOrder();
        }
        
        private void RefreshTeamDisplayOrder()
        {
            if (_viewShowEnded == false)
                return;
            
            // Re-rank the leaderboard to account for rank changes throughout the duration of the event.
            GlobalEventLeaderboard.Instance.RankTeamList();
            GlobalEventLeaderboard.Instance.RankUserList();
            // Disable grid layout group to enable moving rows.
            this._view.GetParentContainer().enabled = false;
            
            // Each row looks up its team's new leaderboard index by team id and refreshes with the
            // latest info; for example, a team at index 2 that is now ranked at index 0 gets Index
            // 0 and tweens to slot 0. The loop expects _teamRows to hold NumberOfTeams entries.
            for(int i = 0; i < this.NumberOfTeams; i++)
            {
                GlobalEventTeamDialogRowViewController row = _teamRows[i];
                int newIndexForTeam = GlobalEventLeaderboard.Instance.TeamIndexForTeamId(row.TeamInfo.TeamId);
                
                row.TeamInfo = GlobalEventLeaderboard.Instance.TeamInfoForTeamId(row.TeamInfo.TeamId);
                row.RefreshView();
                
                if (row.Index != newIndexForTeam)
                {
                    row.Index = newIndexForTeam;
                    row.MoveRowToPosition(this._teamRowPositions[newIndexForTeam]);
                }
            }
            
            // Sorting puts the list back in index order, so the saved order below and the next
            // refresh both match what is on screen.
            this._teamRows.Sort(delegate(GlobalEventTeamDialogRowViewController x, GlobalEventTeamDialogRowViewController y){
                return x.Index.CompareTo(y.Index);
            });
            
            List<int> teamIds = new List<int>();
            for(int i = 0; i < this.NumberOfTeams; i++)
            {
                teamIds.Add(_teamRows[i].TeamInfo.TeamId);
            }
            // Saving the order lets the next opening lay rows out as they were last shown, so that
            // opening's refresh tweens only the changes made since then.
            GlobalEventUtils.SetTeamDialogDisplayOrder(teamIds.ToArray());
            
            // The dialog header is refreshed too, picking up the player's new rank and points.
            this._view.Refresh();
        }
        
        public void HandleLeaderboardButtonPressed()
        {
            int bracketId = ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventBracketId();
            // The click is logged with the current bracket id and the goal type id of the current
            // event.
            GlobalEventTracker.LogGlobalEvent("GEHUD", "LeaderboardIconHUD", "Click", bracketId, 0, AppLimitedTimeEventUtil.GlobalEventGoalTypeIdByEventId(ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventId()), 0, string.Empty);
            
            // Player's team leaderboard button pressed.
            for (int i = 0; i < this._teamRows.Count(); i++)
            {
                GlobalEventTeamDialogRowViewController row = this._teamRows[i];
                // The team leaderboard opens for the first row that is the player's team; if no
                // row matches, nothing opens.
                if (row.IsPlayersTeam)
                {
                    AppGlobalEventLeaderboardDialogViewControllerConfig config = new AppGlobalEventLeaderboardDialogViewControllerConfig();
                    config.globalEvent = this.GlobalEvent;
                    config.globalEventType = GlobalEventType.EventTypeTeam;
                    config.leaderboardName = row.TeamName;
                    
                    AppGlobalEventLeaderboardDialogViewController leaderboardViewController = new AppGlobalEventLeaderboardDialogViewController(config);
                    AppGlobalEventLeaderboardDialogViewController.Present(leaderboardViewController, ViewPresentation.Immediate);
                    break;
                }
            }
        }
        
        public void HandleInfoButtonPressed()
        {
            int bracketId = ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventBracketId();
            // The click is logged with the same values as the leaderboard button, then the event
            // info dialog opens right away.
            GlobalEventTracker.LogGlobalEvent("GEHUD", "EventFaqHUD", "Click", bracketId, 0, AppLimitedTimeEventUtil.GlobalEventGoalTypeIdByEventId(ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventId()), 0, string.Empty);
            
            GlobalEventInfoViewController _controller = new GlobalEventInfoViewController();
            GlobalEventInfoViewController.Present(_controller, ViewPresentation.Immediate);
        }
    }
}
