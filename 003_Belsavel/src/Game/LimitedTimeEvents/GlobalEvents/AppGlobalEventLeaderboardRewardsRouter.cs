/*
 * Supplies prize tiers and their rewards by reading from GlobalEventRewardsLocator on every call,
 * and keeps no state of its own. RewardsForRank passes the rank it receives, one of the Ranks
 * entries, straight through as the tier.
 */
using UnityEngine;
using Belsavel.UI;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Rewards;
using Belsavel.LimitedTimeEvents.GlobalEvents;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public class AppGlobalEventLeaderboardRewardsRouter : IAppGlobalEventLeaderboardRewardsData
    {
        public AppGlobalEventLeaderboardRewardsRouter( )
        {
        }
        
        #region IAppGlobalEventLeaderboardRewardsData interface implementation 
        
        public List<IReward> RewardsForRank(int i)
        {
            return GlobalEventRewardsLocator.GetGlobalEventRewards().LeaderboardRewardsForTier(i);
        }
        
        public List<int> Ranks
        {
            get
            {
                return GlobalEventRewardsLocator.GetGlobalEventRewards().LeaderboardTiers;
            }
        }
        
        #endregion
    }
}
