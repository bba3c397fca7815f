/*
 * Provides helpers over lists of reward descriptors. They collect rewarded items, total the
 * experience, and push descriptor rewards into or out of the display values. The display helpers
 * go through `RewardFactoryManager`'s current factory to turn each descriptor into rewards, then
 * adjust each reward. Adding and then removing the same descriptors cancels out when the factory
 * yields the same rewards both times.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Items;
using Belsavel.S8Linq;

namespace Belsavel.Rewards
{
    public static class IRewardDescriptorExtensions
    {
        /// <summary>
        /// Skips descriptors whose `ItemId` is 0 or less, which includes `EmptyRewardDescriptor`.
        /// It does not merge repeated item ids, so two descriptors for item 5 give two entries.
        /// </summary>
        public static List<ItemQuantity> GetRewardedItemQuantitites(this IList<IRewardDescriptor> descriptorList)
        {
            List<ItemQuantity> itemQuantities = new List<ItemQuantity>();
            for (int i = 0; i < descriptorList.Count; ++i)
            {
                IRewardDescriptor descriptor = descriptorList[i];
                if (descriptor.ItemId <= 0)
                {
                    continue;
                }

                ItemQuantity itemQuantity = new ItemQuantity(descriptor.ItemId, descriptor.ItemQuantity);
                itemQuantities.Add(itemQuantity);
            }

            return itemQuantities;
        }

        /// <summary>
        /// Converts the same filtered list into messages, keeping its order and any repeated ids.
        /// </summary>
        public static List<ItemQuantityMessage> GetRewardedItemMessages(this IList<IRewardDescriptor> descriptorList)
        {
            List<ItemQuantity> itemQuantities = descriptorList.GetRewardedItemQuantitites();
            return itemQuantities.Select(itemQuantity => itemQuantity.MakeItemQuantityMessage());
        }

        /// <summary>
        /// Sums `Experience` across all descriptors. An empty list gives 0.
        /// </summary>
        public static int GetRewardedExperience(this IList<IRewardDescriptor> descriptorList)
        {
            return descriptorList.Sum<IRewardDescriptor>(descriptor => descriptor.Experience);
        }

        public static void AddToDisplayValue(this IList<IRewardDescriptor> rewardDescriptorList)
        {
            for(int i = 0; i < rewardDescriptorList.Count; ++i)
            {
                rewardDescriptorList[i].AddToDisplayValue();
            }
        }

        public static void RemoveFromDisplayValue(this IList<IRewardDescriptor> rewardDescriptorList)
        {
            for(int i = 0; i < rewardDescriptorList.Count; ++i)
            {
                rewardDescriptorList[i].RemoveFromDisplayValue();
            }
        }

        /// <summary>
        /// Rewards are rebuilt from the descriptor on each call rather than cached.
        /// </summary>
        public static void AddToDisplayValue(this IRewardDescriptor rewardDescriptor)
        {
            List<IReward> rewards = RewardFactoryManager.GetFactory().MakeRewardsWithDescriptor(rewardDescriptor);
            for(int i = 0; i < rewards.Count; ++i)
            {
                rewards[i].AddToDisplayValue();
            }
        }

        public static void RemoveFromDisplayValue(this IRewardDescriptor rewardDescriptor)
        {
            List<IReward> rewards = RewardFactoryManager.GetFactory().MakeRewardsWithDescriptor(rewardDescriptor);
            for(int i = 0; i < rewards.Count; ++i)
            {
                rewards[i].RemoveFromDisplayValue();
            }
        }

        /// <summary>
        /// Returns true when any descriptor has exactly this `ItemId`. Note that `itemId` 0 matches
        /// empty descriptors.
        /// </summary>
        public static bool HasItemId(this IList<IRewardDescriptor> descriptorList, int itemId)
        {
            return descriptorList.FirstOrDefault(descriptor => descriptor.ItemId == itemId) != null;
        }
    }
}
