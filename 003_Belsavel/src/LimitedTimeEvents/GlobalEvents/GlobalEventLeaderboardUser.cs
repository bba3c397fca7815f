/*
 * A user row on the global event leaderboard, extending GlobalEventUser with rank, bar, reward and
 * last-row state that the leaderboard fills in after sorting. Points is passed through from the
 * base class unchanged. Rank can show the player's progress rank instead of the position worked
 * out from the list.
 */
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Social;
using Belsavel.Rewards;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    public class GlobalEventLeaderboardUser : GlobalEventUser, IGlobalEventLeaderboardType, IGlobalEventLeaderboardUser
    {
        public GlobalEventLeaderboardUser (GlobalEventLeaderboardUserMessage message) : base(message)
        {
            _barType = LeaderboardBarType.None;
        }
        
        public override long Points
        {
            get
            {
                return base.Points;
            }
        }

        int _rank;
        public int Rank
        {
            get
            {
                // For the player's own entry, when it is the last row and GlobalEventManager's
                // progress rank is greater than the computed rank, the progress rank is returned.
                // Example: the player is computed as rank 20 in a 20-row list but the progress
                // rank is 350, so 350 is shown. Otherwise the value set by RankList is returned.
                if(LeaderboardUserInfo.UserId == UserInfo.Instance.Id
                && IsLast
                && ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventProgress().Rank > _rank)
                {
                    return ManagedSingleton<GlobalEventManager>.Instance.GetCurrentGlobalEventProgress().Rank;
                }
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

        private bool _isLast = false;
        public bool IsLast
        {
            get {
                return _isLast;
            }
            set {
                _isLast = value;
            }
        }

        /// <summary>
        /// Explicit implementation that forwards to the class's own LeaderboardUserInfo.
        /// </summary>
        ForeignUserInfo IGlobalEventLeaderboardUser.LeaderboardUserInfo
        {
            get
            {
                return LeaderboardUserInfo;
            }
        }
    }
}
