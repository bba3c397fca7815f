/*
 * Provides helpers over rewards. They merge combinable rewards, apply a list of rewards, change
 * the display value for a reward's key, and check whether an item reward belongs to the active
 * world event. The display helpers skip rewards with no key and use a `long` adjustment for
 * experience and currency rewards.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.WorldEvent;

namespace Belsavel.Rewards
{
    public static class IRewardExtensions
    {
        /// <summary>
        /// Merges rewards in input order. Each reward is offered to the combined entries in turn.
        /// The first entry whose `Add` returns non-null is replaced by that result; if none
        /// accepts, the reward is appended. Example: [A, B, C] where only `A.Add(C)` succeeds gives
        /// [A+C, B]. Output order follows first appearance.
        /// </summary>
        public static List<IReward> CombineRewards<TReward>(this IList<TReward> rewards) where TReward : IReward
        {
            List<IReward> combinedList = new List<IReward>();
            for (int i = 0; i < rewards.Count; ++i)
            {
                TReward reward = rewards[i];
                bool foundMatch = false;
                for (int j = 0; j < combinedList.Count; ++j)
                {
                    IReward combined = combinedList[j];
                    IReward result = combined.Add(reward);
                    if (result != null)
                    {
                        combinedList[j] = result;
                        foundMatch = true;
                        break;
                    }
                }

                if (!foundMatch)
                {
                    combinedList.Add(reward);
                }
            }

            return combinedList;
        }

        /// <summary>
        /// Applies each reward in list order.
        /// </summary>
        public static void Apply(this IList<IReward> rewards)
        {
            for (int i = 0; i < rewards.Count; ++i)
            {
                rewards[i].Apply();
            }
        }

        public static void AddToDisplayValue(this IReward reward)
        {
            // A null or empty key, as `NullReward` returns, makes the call do nothing.
            string displayValueKey = reward.DisplayValueKey();
            if (string.IsNullOrEmpty(displayValueKey)) return;
            // Experience and currency amounts go through the `long` overload of
            // `AdjustDisplayValue`. Every other reward uses the `int` count.
            if (reward is ExperienceReward || reward is CurrencyReward)
            {
                DisplayValueRegistry.AdjustDisplayValue(displayValueKey, (long)reward.Count());
            }
            else
            {
                DisplayValueRegistry.AdjustDisplayValue(displayValueKey, reward.Count());
            }
        }

        /// <summary>
        /// Mirrors `AddToDisplayValue` with a negated count, so a matching pair of calls leaves the
        /// display value where it started.
        /// </summary>
        public static void RemoveFromDisplayValue(this IReward reward)
        {
            string displayValueKey = reward.DisplayValueKey();
            if (string.IsNullOrEmpty(displayValueKey)) return;

            if (reward is ExperienceReward || reward is CurrencyReward)
            {
                DisplayValueRegistry.AdjustDisplayValue(displayValueKey, -(long)reward.Count());
            }
            else
            {
                DisplayValueRegistry.AdjustDisplayValue(displayValueKey, -reward.Count());
            }
        }

        /// <summary>
        /// Only item rewards can qualify. It returns false when no world event is active or when
        /// the event's item id differs.
        /// </summary>
        public static bool IsWorldEventReward(this IReward reward)
        {
            if (reward is ItemReward)
            {
                ItemReward itemReward = (ItemReward)reward;
                IWorldEventManager worldEventManager = WorldEventManagerFactory.GetWorldEventManager();
                if (worldEventManager.ActiveWorldEvent != null &&
                    worldEventManager.ActiveWorldEvent.BaseWorldEvent.ItemId == itemReward.ItemId)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
