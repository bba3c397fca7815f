/*
 * Returned by GlobalEventRewardsLocator while no rewards model is set. Every member logs the call
 * through S8Debug and returns null rather than an empty list, so callers must check for null.
 */
using System.Collections.Generic;
using Belsavel.Rewards;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    public class NullGlobalEventRewards : IGlobalEventRewards
    {
        private static NullGlobalEventRewards _instance;

        /// <summary>
        /// Implemented explicitly, so these members are reachable only through IGlobalEventRewards.
        /// </summary>
        List<int> IGlobalEventRewards.ThresholdTiers
        {
            get
            {
                Belsavel.Core.S8Debug.LogMethod();
                return null;
            }
        }

        List<int> IGlobalEventRewards.LeaderboardTiers
        {
            get
            {
                Belsavel.Core.S8Debug.LogMethod();
                return null;
            }
        }

        List<int> IGlobalEventRewards.TeamLeaderboardTiers
        {
            get
            {
                Belsavel.Core.S8Debug.LogMethod();
                return null;
            }
        }

        List<IReward> IGlobalEventRewards.ThresholdRewardsForTier(int tier)
        {
            Belsavel.Core.S8Debug.LogMethod();
            return null;
        }

        List<IReward> IGlobalEventRewards.LeaderboardRewardsForTier(int tier)
        {
            Belsavel.Core.S8Debug.LogMethod();
            return null;
        }

        List<IReward> IGlobalEventRewards.TeamLeaderboardRewardsForTier(int tier)
        {
            Belsavel.Core.S8Debug.LogMethod();
            return null;
        }

        public static NullGlobalEventRewards Instance
        {
            get
            {
                // Created on first access and reused afterwards.
                return _instance ?? (_instance = new NullGlobalEventRewards());
            }
        }
    }
}
