/*
 * Loads three reward tables (threshold, leaderboard and team leaderboard) from a
 * GlobalEventRewardsMessage on each data update. Each table is kept as an ascending list of tier
 * keys plus a map from key to item quantities. A tier lookup finds the first key at or above the
 * requested value and turns its items into rewards through
 * GlobalEventManager.CreateItemRewardList, so the result depends on the manager's delegate.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Items;
using Belsavel.Rewards;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    public class GlobalEventRewards : GameContextModel<GlobalEventRewardsMessage>, IGlobalEventRewards
    {
        /// <summary>
        /// Each tier list holds the same keys as its reward dictionary. All six fields stay null
        /// until the first data update.
        /// </summary>
        private List<int> _thresholdTiers;
        private List<int> _leaderboardTiers;
        private List<int> _teamLeaderboardTiers;

        private Dictionary<int, ItemQuantityListMessage> _thresholdRewards;
        private Dictionary<int, ItemQuantityListMessage> _leaderboardRewards;
        private Dictionary<int, ItemQuantityListMessage> _teamLeaderboardRewards;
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
            return RewardsForTier(tier, _thresholdTiers, _thresholdRewards);
        }

        public List<IReward> LeaderboardRewardsForTier(int tier)
        {
            return RewardsForTier(tier, _leaderboardTiers, _leaderboardRewards);
        }

        public List<IReward> TeamLeaderboardRewardsForTier(int tier)
        {
            return RewardsForTier(tier, _teamLeaderboardTiers, _teamLeaderboardRewards);
        }

        /// <summary>
        /// Scans the tiers in order, so sorted tiers are required. Example with tiers 100, 250 and
        /// 500: a value of 250 maps to 250, 260 maps to 500, 50 maps to 100, and 600 falls past the
        /// end and yields an empty list.
        /// </summary>
        private List<IReward> RewardsForTier(int tier, List<int> tiers, Dictionary<int, ItemQuantityListMessage> rewards)
        {
            var i = 0;
            for (; i < tiers.Count; i++)
            {
                if (tier <= tiers[i])
                {
                    break;
                }
            }

            if (i < tiers.Count)
            {
                // The key comes from the same entries as the dictionary, so the lookup finds it.
                // applyItemRewards is set, and without a delegate the result is an empty list.
                return GlobalEventManager.Instance.CreateItemRewardList(rewards[tiers[i]], applyItemRewards: true);
            }
            return new List<IReward>();
        }
        #endregion

        protected override void HandleDataUpdated(GlobalEventRewardsMessage rewardsMessage)
        {
            // rewardsMessage itself must be non-null, though any of its three tables may be null
            // and then becomes empty.
            SetupRewards(out _thresholdTiers, out _thresholdRewards, rewardsMessage.thresholdRewards);
            SetupRewards(out _leaderboardTiers, out _leaderboardRewards, rewardsMessage.leaderboardRewards);
            SetupRewards(out _teamLeaderboardTiers, out _teamLeaderboardRewards, rewardsMessage.teamLeaderboardRewards);
        }

        /// <summary>
        /// Both out parameters always receive fresh instances, so previous tables are replaced even
        /// when message is null.
        /// </summary>
        private void SetupRewards(out List<int> tiers, out Dictionary<int, ItemQuantityListMessage> rewards,
            GlobalEventRewardTierDictionaryMessage message)
        {
            tiers = new List<int>();
            rewards = new Dictionary<int, ItemQuantityListMessage>();
            if (message != null)
            {
                // Keys come in dictionary order, which is why the list is sorted afterwards.
                var keyEnumerator = message.data.Keys.GetEnumerator();
                while (keyEnumerator.MoveNext())
                {
                    var key = keyEnumerator.Current;
                    var value = message.data[key];
                    tiers.Add(key);
                    rewards.Add(key, value);
                }
                tiers.Sort();
            }
        }
    }
}
