/*
 * A static registry that maps reward types to handlers. GrantReward goes through a group's reward
 * quantities and hands each one to the handler for its type, collecting the descriptors. It then
 * gains the group's currency reward directly through the currency manager and adds a descriptor
 * for it. GetRewardDescriptors makes the same pass and builds the same list but grants nothing.
 * Quantities whose type has no handler add nothing to the result.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Currency;

namespace Belsavel.Rewards
{
	public class RewardManager
	{
		/// <summary>
		/// The map is shared by all callers. RewardType's Equals and GetHashCode compare the
		/// wrapped int, so keys with the same id match.
		/// </summary>
		private static Dictionary<RewardType, IRewardHandler> _rewardHandlers = new Dictionary<RewardType, IRewardHandler>();

		public static void RegisterRewardHandler(RewardType rewardType, IRewardHandler handler)
		{
			if (_rewardHandlers.ContainsKey(rewardType))
			{
			}

			// Registering a handler for a type that already has one replaces the earlier handler.
			_rewardHandlers[rewardType] = handler;
		}

		public static List<IRewardDescriptor> GrantReward(RewardGroup rewardGroup)
		{
			if (rewardGroup == null)
			{
				return new List<IRewardDescriptor>();
			}

			List<IRewardDescriptor> rewardDescriptor = new List<IRewardDescriptor>();
			foreach (RewardQuantity quantity in rewardGroup.RewardQuantities)
			{
				IList<IRewardDescriptor> singleRewardDescriptors = GrantReward(quantity);
				rewardDescriptor.AddRange(singleRewardDescriptors);
			}

			// CurrencyReward is never null, because an unset one comes back as
			// NullCurrencyReward.Instance. IsValid alone decides whether currency is granted and
			// described.
			if (rewardGroup.CurrencyReward.IsValid())
			{
				CurrencyManagerFactory.GetCurrencyManager().GainCurrency(rewardGroup.CurrencyReward);
				
				RewardDescriptor currencyRewardDescriptor = new RewardDescriptor();
				currencyRewardDescriptor.CurrencyReward = rewardGroup.CurrencyReward;
				rewardDescriptor.Add(currencyRewardDescriptor);
			}

			return rewardDescriptor;
		}

		private static IList<IRewardDescriptor> GrantReward(RewardQuantity rewardQuantity)
		{
			Reward reward = rewardQuantity.Reward;
			
			// A type with no registered handler gives an empty list, so that quantity is skipped.
			if (!_rewardHandlers.ContainsKey(reward.RewardType))
			{
				return new List<IRewardDescriptor>();
			}

			return _rewardHandlers[reward.RewardType].GrantReward(rewardQuantity);
		}


		public static List<IRewardDescriptor> GetRewardDescriptors(RewardGroup rewardGroup)
		{
			if (rewardGroup == null)
			{
				return new List<IRewardDescriptor>();
			}

			List<IRewardDescriptor> rewardDescriptors = new List<IRewardDescriptor>();
			foreach (RewardQuantity quantity in rewardGroup.RewardQuantities)
			{
				IList<IRewardDescriptor> rewardDescriptor = GetRewardDescriptors(quantity);
				rewardDescriptors.AddRange(rewardDescriptor);
			}

			if (rewardGroup.CurrencyReward.IsValid())
			{
				RewardDescriptor currencyRewardDescriptor = new RewardDescriptor();
				currencyRewardDescriptor.CurrencyReward = rewardGroup.CurrencyReward;
				rewardDescriptors.Add(currencyRewardDescriptor);
			}

			return rewardDescriptors;
		}

		private static IList<IRewardDescriptor> GetRewardDescriptors(RewardQuantity rewardQuantity)
		{
			Reward reward = rewardQuantity.Reward;
			
			if (!_rewardHandlers.ContainsKey(reward.RewardType))
			{
				return new List<IRewardDescriptor>();
			}
			
			return _rewardHandlers[reward.RewardType].GetRewardDescriptor(rewardQuantity);
		}
	}
}
