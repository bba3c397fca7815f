/*
 * Adapts a team leaderboard message to the fields a leaderboard row needs. Rank, PointDelimiter,
 * BarType and RewardsList start unset and are filled in later by the leaderboard ranking code.
 * Points is computed live, adding the player's current event progress to the total of the player's
 * own team.
 */
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Rewards;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    public class GlobalEventLeaderboardTeam : IGlobalEventLeaderboardType
    {
        public GlobalEventLeaderboardTeam (GlobalEventLeaderboardTeamMessage message)
        {
            _teamMessage = message;
            _barType = LeaderboardBarType.None;

            _tickerList = new List<GlobalEventUser>();

            // Only ticker is null-checked. Each ticker entry becomes a GlobalEventUser, in message
            // order.
            for(int i = 0; message.ticker != null && i < message.ticker.values.Length; i++)
            {
                _tickerList.Add(new GlobalEventUser(message.ticker.values[i]));
            }
        }

        private GlobalEventLeaderboardTeamMessage _teamMessage;

        #region IGlobalEventLeaderboardTeam
        int _rank;
        public int TeamId
        {
            get
            {
                return _teamMessage.teamId;
            }
        }
        
        public string Name
        {
            get
            {
                return _teamMessage.name;
            }
        }
        
        public string TeamColor
        {
            get
            {
                return _teamMessage.teamColor;
            }
        }
        
        public long Points
        {
            get
            {
                GlobalEventProgress currentProgress = ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventProgress();
                // Computed on each read, so sort order and bars can change as local progress
                // grows. Example: a server total of 1000 for the player's team plus 50 local
                // points reads as 1050. Other teams return the server total unchanged.
                if (TeamId == currentProgress.TeamId)
                {
                    return _teamMessage.points + currentProgress.Points;
                }
                return _teamMessage.points;
            }
        }
        
        public int Rank
        {
            get
            {
                return _rank;
            }
            set
            {
                _rank = value;
            }
        }

        int _pointDelimiter;
        public int PointDelimiter
        {
            get
            {
                return _pointDelimiter;
            }
            set
            {
                _pointDelimiter = value;
            }
        }

        private LeaderboardBarType _barType;
        public LeaderboardBarType BarType
        {
            get {
                return _barType;
            }
            set {
                _barType = value;
            }
        }
        #endregion IGlobalEventLeaderboardTeam

        /// <summary>
        /// Stays null unless assigned.
        /// </summary>
        private List<IReward> _rewards;
        public List<IReward> RewardsList
        {
            get {
                return _rewards;
            }
            set {
                _rewards = value;
            }
        }
        
        private List<GlobalEventUser> _tickerList;

        public List<GlobalEventUser> TickerList
        {
            get {
                return _tickerList;
            }
        }
    }
}
