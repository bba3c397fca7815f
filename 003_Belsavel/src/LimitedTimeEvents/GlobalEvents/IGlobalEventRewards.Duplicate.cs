/*
 * Three reward tables, threshold, leaderboard and team leaderboard, each exposing its tier list
 * and a lookup of rewards for one tier.
 */
using System.Collections.Generic;
using Belsavel.Rewards;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    public interface IGlobalEventRewards 
    {
        List<int> ThresholdTiers { get; }
        List<int> LeaderboardTiers { get; }
        List<int> TeamLeaderboardTiers { get; }

        List<IReward> ThresholdRewardsForTier(int tier);
        List<IReward> LeaderboardRewardsForTier(int tier);
        List<IReward> TeamLeaderboardRewardsForTier(int tier);
    }    
}
