/*
 * Follows the same tier logic as GlobalEventRewards, but reads a V2 message whose values become
 * RewardGroup objects. Rewards are built from RewardManager descriptors through the
 * RewardFactoryManager factory, not through GlobalEventManager, so the manager's delegate is not
 * involved. Nothing in this class applies the rewards it returns.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Rewards;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    public class GlobalEventRewardsV2 : GameContextModel<GlobalEventRewardsV2Message>, IGlobalEventRewards
    {
        private List<int> _thresholdTiers;
        private List<int> _leaderboardTiers;
        private List<int> _teamLeaderboardTiers;

        /// <summary>
        /// Keys match the corresponding tier list. The RewardGroup objects are built once per data
        /// update, not on each lookup.
        /// </summary>
        private Dictionary<int, RewardGroup> _thresholdRewards;
        private Dictionary<int, RewardGroup> _leaderboardRewards;
        private Dictionary<int, RewardGroup> _teamLeaderboardRewards;

        #region IGlobalEventRewards interface

        public List<int> ThresholdTiers
        {
            get { return _thresholdTiers; }
        }

        public List<int> LeaderboardTiers
        {
            get { return _leaderboardTiers; }
        }

        public List<int> TeamLeaderboardTiers
        {
            get { return _teamLeaderboardTiers; }
        }

        public List<IReward> ThresholdRewardsForTier(int tier)
        {
            return GetRewardsForTier(tier, _thresholdTiers, _thresholdRewards);
        }

        public List<IReward> LeaderboardRewardsForTier(int tier)
        {
            return GetRewardsForTier(tier, _leaderboardTiers, _leaderboardRewards);
        }

        public List<IReward> TeamLeaderboardRewardsForTier(int tier)
        {
            return GetRewardsForTier(tier, _teamLeaderboardTiers, _teamLeaderboardRewards);
        }

        /// <summary>
        /// Linear scan over sorted tiers for the first key at or above the requested value. Example
        /// with tiers 100, 250 and 500: 260 maps to 500, while 600 passes every key and returns an
        /// empty list.
        /// </summary>
        private List<IReward> GetRewardsForTier(int tier, List<int> tiers, Dictionary<int, RewardGroup> rewards)
        {
            var i = 0;
            for (; i < tiers.Count; i++)
            {
                if (tier <= tiers[i])
                {
                    break;
                }
            }

            if (i >= tiers.Count)
            {
                return new List<IReward>();
            }

            // The key always exists here, because tiers and rewards were filled from the same
            // entries.
            var rewardGroup = rewards[tiers[i]];
            var rewardDescriptors = RewardManager.GetRewardDescriptors(rewardGroup);
            return RewardFactoryManager.GetFactory().MakeRewardsWithDescriptorList(rewardDescriptors);
        }


        #endregion

        protected override void HandleDataUpdated(GlobalEventRewardsV2Message rewardsMessage)
        {
            SetupRewards(out _thresholdTiers, out _thresholdRewards, rewardsMessage.thresholdRewards);
            SetupRewards(out _leaderboardTiers, out _leaderboardRewards, rewardsMessage.leaderboardRewards);
            SetupRewards(out _teamLeaderboardTiers, out _teamLeaderboardRewards, rewardsMessage.teamLeaderboardRewards);
        }

        /// <summary>
        /// A null message leaves both tables empty. The finally block disposes the enumerator even
        /// if building a RewardGroup or adding a key throws.
        /// </summary>
        private void SetupRewards(out List<int> tiers, out Dictionary<int, RewardGroup> rewards, GlobalEventRewardTierV2DictionaryMessage message)
        {
            tiers = new List<int>();
            rewards = new Dictionary<int, RewardGroup>();

            if (message == null)
            {
                return;
            }

            var enumerator = message.data.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    var key = enumerator.Current.Key;
                    var value = enumerator.Current.Value;
                    tiers.Add(key);
                    rewards.Add(key, new RewardGroup(value));
                }
                // Sorted after filling, because the lookup depends on ascending order.
                tiers.Sort();
            }
            finally
            {
                enumerator.Dispose();
            }
        }
    }
}
