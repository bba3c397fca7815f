/*
 * Supplies one team row's display data: wraps a leaderboard team record and turns it and the
 * parent data source's event settings into the values the row view shows. Present loads the row
 * prefab under ParentContainer and configures the view with this controller. Until that load
 * callback runs the view field is null, so MoveRowToPosition and RefreshView must only be called
 * after it, and ViewTransform reports this by returning null. Setting TeamInfo replaces the record
 * that every property reads, so the next RefreshView shows the new values. Dispose cancels pending
 * loads and clears ParentContainer's children.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Rewards;
using Belsavel.Game.Rewards;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public class GlobalEventTeamDialogRowViewController : IDisposable, IGlobalEventTeamDialogRowViewDataSource
    {
        /// <summary>
        /// Pending prefab loads are kept so Dispose can cancel any that haven't finished.
        /// </summary>
        private List<IPrefabLoadRequest> _prefabLoadRequestList = new List<IPrefabLoadRequest>();
        
        private IGlobalEventTeamDialogRowViewControllerDataSource _dataSource;
        private GlobalEventLeaderboardTeam _teamInfo;
        
        private GlobalEventTeamDialogRowView _view;
        
        public int TeamRank
        {
            get{ return this._teamInfo.Rank; }
        }
        
        public long TeamTotalPoints
        {
            get{ return this._teamInfo.Points; }
        }
        
        public Color TeamColor
        {
            get
            {
                // Color.clear is the "no colour" value the row view checks before tinting its
                // texts.
                Color teamColor = Color.clear;
                if (!string.IsNullOrEmpty(this._teamInfo.TeamColor))
                {
                    teamColor = ColorUtils.HexStringToColor(this._teamInfo.TeamColor);
                }
                return teamColor;
            }
        }
        
        public string TeamName
        {
            get { return this._teamInfo.Name; }
        }
        
        public string EventGoalImageName
        {
            get { return AppLimitedTimeEventUtil.GlobalEventGoalTypeImageNameByEventId(this._dataSource.EventId); }
        }
        
        public string TeamImageName
        {
            get
            {
                if (!string.IsNullOrEmpty(this._dataSource.TeamImageName))
                {
                    // The parent's image name is a format string that receives the team id; for
                    // example "team_{0}" with team id 3 gives "team_3". A null result makes the
                    // row view skip loading the team image.
                    return string.Format(this._dataSource.TeamImageName, this._teamInfo.TeamId);
                }
                return null;
            }
        }
        
        public bool IsPlayersTeam
        {
            get 
            {
                // Compares with the team id in the player's current event progress; the dialog's
                // leaderboard button uses this to find the player's row.
                bool isPlayersTeam = this._teamInfo.TeamId == ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventProgress().TeamId;
                 
                return isPlayersTeam;
            }
        }
        
        public bool TeamIsWinning
        {
            get 
            { 
                // Rank 1 alone isn't enough: a first-placed team with 0 points shows no crown.
                return this.TeamRank == 1 && this._teamInfo.Points > 0; 
            }
        }
        
        public List<AppItemReward> Rewards
        {
            get
            {
                // The team's rank is used as the reward tier, then each reward is cast to
                // AppItemReward; the explicit cast throws if an element is of another type.
                var rewards = GlobalEventRewardsLocator.GetGlobalEventRewards().TeamLeaderboardRewardsForTier(this.TeamRank);
                return rewards.ConvertAll(x => (AppItemReward)x);
            }
        }
        
        public List<GlobalEventUser> Ticker
        {
            get{ return this._teamInfo.TickerList; }
        }
        
        /// <summary>
        /// The row's slot in the dialog's display order; the dialog controller compares it with the
        /// team's leaderboard index to decide whether to move the row.
        /// </summary>
        public int Index { get; set; }
        public Transform ParentContainer { get; set; }
        
        public GlobalEventTeamDialogRowViewController(IGlobalEventTeamDialogRowViewControllerDataSource dataSource, 
                                                      GlobalEventLeaderboardTeam teamInfo)
        {
            this._dataSource    = dataSource;
            this._teamInfo      = teamInfo;
        }

        public void Dispose()
        {
            for (int i = 0; i < this._prefabLoadRequestList.Count(); i++)
            {
                this._prefabLoadRequestList[i].Cancel();
            }
            _prefabLoadRequestList.Clear();
            
            // The dialog gives every row the same ParentContainer, so this call acts on the
            // container shared by all rows.
            Belsavel.Core.GameObjectExtensions.DestroyAllChildren(this.ParentContainer.gameObject, false);
        }
        
        public void Present()
        {
            this.ShowView();
        }
        
        private void ShowView()
        {         
            // The request goes into the list for cancellation; the callback runs once the prefab
            // is instantiated.
            this._prefabLoadRequestList.Add(PrefabLoader.InstantiateOnObject(this.ParentContainer.gameObject, "GlobalEventTeamRow", (GameObject view) =>
            {           
                this._view = view.GetComponent<GlobalEventTeamDialogRowView>();

                // Configure makes this controller the view's data source, and the view reads its
                // properties at once to fill itself.
                this._view.Configure(new GlobalEventTeamDialogRowViewConfig
                {
                    viewDataSource = this
                });
                
            }));
        }
        
        public void MoveRowToPosition(Vector3 position)
        {
            this._view.MoveRowToPosition(position);
        }
        
        public void RefreshView() 
        {
            this._view.Refresh();
        }
        
        /// <summary>
        /// Null while the row prefab is still loading.
        /// </summary>
        public RectTransform ViewTransform 
        {
            get{ return this._view != null ? this._view.GetComponent<RectTransform>() : null; }
        }
        
        public GlobalEventLeaderboardTeam TeamInfo
        {
            get{ return this._teamInfo; }
            set{ this._teamInfo = value; }
        }
    }
}
