/*
 * Contract shared by both rewards models and the null object: three tier key lists, each with a
 * lookup that turns a tier value into rewards.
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
