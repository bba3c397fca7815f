/*
 * Maps reward-type strings to reward managers in a static dictionary. A sequence entry whose
 * reward type has no registered manager gets the shared null manager, which never allows a reward.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.RewardedVideoAds
{
    public class RewardedVideoAdsRewardsManagerFactory
    {
        /// <summary>
        /// Reward-type names, usable as keys for SetRewardedVideoAdsRewardsManager.
        /// </summary>
        public static string GEM_REWARD = "Gem";
        public static string ITEM_REWARD = "Item";
        public static string LOOT_REWARD = "Loot";
        public static string CURRENCY_REWARD = "Currency";

        private static Dictionary<string, IRewardedVideoAdsRewardsManager>
            _managers = new Dictionary<string,
                IRewardedVideoAdsRewardsManager>();

        public static IRewardedVideoAdsRewardsManager
            GetRewardedVideoAdsRewardsManager(
                RewardedVideoAdsRewardSequenceEntryMessage sequenceEntry)
        {
            // Lookup is an exact, case-sensitive string match on the entry's rewardType.
            if (!_managers.ContainsKey(sequenceEntry.rewardType))
            {
                return NullRewardedVideoAdsRewardsManager.Instance;
            }
            return _managers[sequenceEntry.rewardType];
        }

        public static void SetRewardedVideoAdsRewardsManager(string rewardType,
            IRewardedVideoAdsRewardsManager rewardedVideoAdsRewardsManager)
        {
            // Assigning by index lets a second registration for the same type replace the first
            // instead of throwing.
            _managers[rewardType] = rewardedVideoAdsRewardsManager;
        }
    }
}
