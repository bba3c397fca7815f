/*
 * Builds ranked user and team leaderboards from the model's Data message. Each Rank method clears
 * its list, rebuilds it, and sorts it by points from high to low, with ties resolved in the
 * player's favour. RankList then assigns ranks with the tie rule set in shared constants. The user
 * list also gets rewards per rank and point-delimiter bars marking point thresholds. The player's
 * own user entry is built locally from GlobalEventManager's current progress instead of the server
 * row, and _playerUser points to it for RankForPlayerUser. Nothing is built until the model is
 * instantiated and has data.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Belsavel.Core;
using Belsavel.Social;
using Belsavel.Rewards;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    public class GlobalEventLeaderboard : GameContextModel<GlobalEventLeaderboardMessage, GlobalEventLeaderboard>
    {
        #region Protocol For GlobalEventLeaderboard
        private List<GlobalEventLeaderboardUser> _userList = new List<GlobalEventLeaderboardUser>();
        public List<GlobalEventLeaderboardUser> UserList
        {
            get
            {
                return _userList;
            }
        }
        
        private GlobalEventLeaderboardUser _playerUser = null;

        private List<GlobalEventLeaderboardTeam> _teamList = new List<GlobalEventLeaderboardTeam>();
        public List<GlobalEventLeaderboardTeam> TeamList
        {
            get
            {
                return _teamList;
            }
        }

        /// <summary>
        /// Returns 0 when RankUserList has not set a player entry, for example before data arrives.
        /// </summary>
        public int RankForPlayerUser()
        {
            if (_playerUser != null)
            {
                return _playerUser.Rank;
            }
            return 0;
        }

        public GlobalEventLeaderboardTeam TeamInfoForTeamId(int teamId)
        {
            for(int i = 0; i < _teamList.Count; i++)
            {
                if(teamId == _teamList[i].TeamId)
                {
                    return TeamList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Falls back to 0 when no team has the id.
        /// </summary>
        public int TeamIndexForTeamId(int teamId)
        {
            for(int i = 0; i < _teamList.Count; i++)
            {
                if(teamId == _teamList[i].TeamId)
                {
                    return i;
                }
            }
            return 0;
        }
        #endregion Protocol

        #region User
        public void RankUserList()
        {
            _userList.Clear();
            _playerUser = null;

            // SetupUserList is called with addUserToLeaderboardIfNotPresent set, and that always
            // appends the locally built self entry, so the list has at least one element when
            // IsLast is set on its final item.
            if (IsInstantiated() && HasData())
            {
                SetupUserList(Data.userList, _userList, true, true);
                RankList<GlobalEventLeaderboardUser>(_userList);
                _userList[_userList.Count-1].IsLast = true;
                AddRewards(_userList);
                // Bars are added after ranking and rewards because AddPointDelimiterBars depends
                // on the list already being sorted by points from high to low.
                AddPointDelimiterBars<GlobalEventLeaderboardUser>(_userList, AppConstants.SharedConstants.Instance.GlobalEventLeaderboardUserPointDelimiters);
            }
        }

        /// <summary>
        /// Takes points from GlobalEventManager's current progress rather than from the server
        /// list, so the player's row reflects local progress. It always returns a new object.
        /// </summary>
        private GlobalEventLeaderboardUser GetGlobalEventLeaderboardUserForSelf()
        {
            ForeignUserInfoMessage forUserInfoMessage = new ForeignUserInfoMessage(){
                userId = UserInfo.Instance.Id, name = UserInfo.Instance.Name, fbuid = UserInfo.Instance.FacebookId,
                level = UserInfo.Instance.Level};
            GlobalEventLeaderboardUserMessage leaderboardUserMessage = new GlobalEventLeaderboardUserMessage()
            {
                userInfo = forUserInfoMessage, 
                points = ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventProgress().Points
            };

            GlobalEventLeaderboardUser selfGlobalEvtLeaderboardUser = new GlobalEventLeaderboardUser(leaderboardUserMessage);
            return selfGlobalEvtLeaderboardUser;
        }

        private void SetupUserList(GlobalEventLeaderboardUserListMessage userList, List<GlobalEventLeaderboardUser> leaderboardList, bool forceAddToBottom, bool addUserToLeaderboardIfNotPresent)
        {
            for (int i = 0; userList != null && userList.values != null && i < userList.values.Length; i++)
            {
                GlobalEventLeaderboardUser user = new GlobalEventLeaderboardUser(userList.values[i]);
                //if this leaderboard user is the user himself
                if(user.LeaderboardUserInfo.UserId == UserInfo.Instance.Id)
                {
                    // With the flag set, the server's row for the player is skipped and a fresh
                    // self entry is appended after the loop. Without it, the server row stays and
                    // becomes _playerUser.
                    if (addUserToLeaderboardIfNotPresent)
                    {
                        continue;
                    }
                    else
                    {
                        _playerUser = user;
                    }
                }

                leaderboardList.Add(user);
            }

            if (addUserToLeaderboardIfNotPresent) {
                GlobalEventLeaderboardUser selfLeaderboardUser = GetGlobalEventLeaderboardUserForSelf();
                if (selfLeaderboardUser != null)
                {
                    leaderboardList.Add(selfLeaderboardUser);
                    _playerUser = selfLeaderboardUser;
                }
            }

            // Sorts by points from high to low. On a tie, the player ranks above the other user,
            // except when the player has 0 points and forceAddToBottom is set, in which case the
            // player goes below. Example: the player and another user both have 0 points, with
            // forceAddToBottom true; the result is 1, so the other user comes first.
            leaderboardList.Sort((GlobalEventLeaderboardUser x, GlobalEventLeaderboardUser y)=>{
                int result = y.Points.CompareTo(x.Points);
                if(result == 0 && x.LeaderboardUserInfo.UserId != y.LeaderboardUserInfo.UserId)
                {
                    if(x.LeaderboardUserInfo.UserId == UserInfo.Instance.Id)
                    {
                        if (x.Points == 0 && forceAddToBottom)
                        {
                            result = 1;
                        }
                        else
                        {
                            result = -1;
                        }
                    }
                    else if(y.LeaderboardUserInfo.UserId == UserInfo.Instance.Id)
                    {
                        if (y.Points == 0 && forceAddToBottom)
                        {
                            result = -1;
                        }
                        else
                        {
                            result = 1;
                        }
                    }
                }

                return result;
            });
        }

        #endregion User

        #region Teams
        /// <summary>
        /// Unlike RankUserList, this adds no rewards, no bars and no IsLast marker.
        /// </summary>
        public void RankTeamList()
        {
            _teamList.Clear();

            if (IsInstantiated() && HasData())
            {
                SetupTeamList(Data.teamList, _teamList);
                RankList<GlobalEventLeaderboardTeam>(_teamList);
            }
        }

        private void SetupTeamList(GlobalEventLeaderboardTeamListMessage teamList, List<GlobalEventLeaderboardTeam> leaderboardList)
        {
            for(int i = 0; teamList != null && teamList.values != null && i < teamList.values.Length; i++)
            {
                GlobalEventLeaderboardTeam user = new GlobalEventLeaderboardTeam(teamList.values[i]);
                leaderboardList.Add(user);
            }

            // Among teams tied on points, the current user's team is sorted first. Team Points
            // already includes the player's local progress for that team.
            int userTeamId = ManagedSingleton<GlobalEventManager>.Instance.GetTeamIdForCurrentUser();
            
            leaderboardList.Sort((GlobalEventLeaderboardTeam x, GlobalEventLeaderboardTeam y)=>{
                int result = y.Points.CompareTo(x.Points);
                if(result == 0 && x.TeamId != y.TeamId)
                {
                    if(x.TeamId == userTeamId)
                    {
                        result = -1;
                    }
                    else if(y.TeamId == userTeamId)
                    {
                        result = 1;
                    }
                }

                return result;
            });
        }

        #endregion Teams

        #region Common
        /// <summary>
        /// Expects the list sorted by points from high to low. With
        /// ShouldSkipRanksForTiesInGlobalEventLeaderboard set, ties share a rank and the next rank
        /// skips ahead: points 100,100,80 give 1,1,3, because countSincePoints reaches 2 and 1+2=3.
        /// Otherwise ranks are dense, so the same points give 1,1,2. An empty list is left
        /// unchanged.
        /// </summary>
        private void RankList<T>(List<T> list) where T : IGlobalEventLeaderboardType
        {
            int currRank = 1;
            if(list.Count == 0)
            {
                return;
            }

            //Handling a list item
            T itemInList0 = list[0];
            itemInList0.Rank = currRank;

            int countSincePoints = 1; 
            for(int i = 1; i < list.Count; i++)
            {
                bool isPointsEqual = list[i].Points == list[i-1].Points;
                if(AppConstants.SharedConstants.Instance.ShouldSkipRanksForTiesInGlobalEventLeaderboard)
                {                     
                    if(isPointsEqual)
                    {
                        countSincePoints++;
                    }
                    else
                    {
                        currRank = currRank + countSincePoints;
                        countSincePoints = 1;
                    }
                }
                else
                {                
                    if(!isPointsEqual)
                    {
                        currRank++;
                    }
                }
                
                //Handling a list item
                T item = list[i];
                item.Rank = currRank;
            }
        }

        private void AddRewards(List<GlobalEventLeaderboardUser> userList)
        {
            for(int i = 0; i < userList.Count; i++)
            {
                // Rewards are looked up by rank tier, so tied users get the same rewards.
                userList[i].RewardsList = GlobalEventRewardsLocator.GetGlobalEventRewards().LeaderboardRewardsForTier(userList[i].Rank);
            }
        }
        #endregion Common

        #region PointDelimeter
        /// <summary>
        /// Puts a bar under the last entry that still reaches each point threshold. Example: points
        /// 500,300,100 with thresholds 400,200 put 400 on the 500 row and 200 on the 300 row.
        /// </summary>
        private void AddPointDelimiterBars<T>(List<T> list, List<int> pointDelimiters) where T : IGlobalEventLeaderboardType
        {
            if (pointDelimiters == null || pointDelimiters.Count == 0 || list == null || list.Count == 0)
            {
                return;
            }
            // Sorts the passed list in place from high to low, so the shared constants list is
            // reordered too.
            pointDelimiters.Sort((int x, int y)=>{
                return y.CompareTo(x);
            });
            
            int pDelimiterIndex = 0;

            int listIndex = 0;
            while(pDelimiterIndex < pointDelimiters.Count && listIndex < list.Count)
            {
                // Entries at or above the threshold are passed over. At the first entry below it,
                // the entry before is marked, unless that entry already has a bar or there is no
                // previous entry. Either way the walk moves on to the next threshold from the same
                // entry.
                if (list.ElementAt(listIndex).Points >= pointDelimiters[pDelimiterIndex])
                {
                    listIndex++;
                    continue;
                }
                else
                {
                    if (listIndex > 0)
                    {
                        IGlobalEventLeaderboardType item = list[listIndex-1];
                        if (item.BarType == LeaderboardBarType.None)
                        {
                            item.PointDelimiter = pointDelimiters[pDelimiterIndex];
                            item.BarType = LeaderboardBarType.PointDelimiter;
                        }
                    }

                    pDelimiterIndex++;
                }
            }

            // If every entry reaches a remaining threshold, only the next one is placed on the
            // last entry, and this replaces any bar already there. Example: points 500,300 with
            // threshold 50 put a bar of 50 on the 300 row.
            if (pDelimiterIndex < pointDelimiters.Count)
            {
                IGlobalEventLeaderboardType item = list[list.Count-1];
                item.PointDelimiter = pointDelimiters[pDelimiterIndex];
                item.BarType = LeaderboardBarType.PointDelimiter;
            }
        }
        #endregion PointDelimeter
    }
}
