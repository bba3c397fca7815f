/*
 * Turns reward descriptors and item quantity list messages into reward objects.
 * MakeRewardsWithDescriptor adds one reward for each positive field. The two static methods map
 * each message entry to an item reward, scaled by an optional multiplier for that entry.
 */
using System.Collections.Generic;
using Belsavel.Game.Rewards;
using Belsavel.Game.Quests;

namespace Belsavel.Rewards
{
	public class AppRewardFactory : IRewardFactory 
	{
		public AppRewardFactory()
		{
		}

		public List<IReward> MakeRewardsWithDescriptor(IRewardDescriptor descriptor)
		{
			// Fields at zero or below are skipped, so a descriptor with no positive field yields
			// an empty list. For example, Cash 100, Energy 0 and ItemId 5 give a CashReward of 100
			// followed by a BabyReward for item 5.
			List<IReward> rewards =  new List<IReward>();

			if (descriptor.Cash > 0)
			{
				rewards.Add(new CashReward(descriptor.Cash));
			}
			
			if (descriptor.Cash2 > 0)
			{
				rewards.Add(new Cash2Reward(descriptor.Cash2)); 
			}

			if (descriptor.Experience > 0) 
			{
				rewards.Add(new ExperienceReward(descriptor.Experience));
			}

			if (descriptor.FavorPoints > 0)
			{
				rewards.Add(new FavorReward(descriptor.FavorPoints));
			}

			if (descriptor.Energy > 0)
			{
				rewards.Add(new EnergyReward(descriptor.Energy));
			}

			if (descriptor.ItemId > 0)
			{
				rewards.Add(new BabyReward(descriptor.ItemId));
			}

			return rewards;
		}

		// One item reward per entry; multipliers[i], when given, multiplies entry i's quantity.
		public static List<AppItemReward> GetRewardsForRewardListMessage(Belsavel.Puzzle.PuzzleItemRewardListMessage message, bool applyItemRewards = false, List<int> multipliers = null)
		{
			List<AppItemReward> rewards = new List<AppItemReward>();
			// A null message or null values array ends the loop at once, so an empty list is
			// returned.
			for (int i = 0; message != null && message.values != null && i < message.values.Length; i++)
			{
				rewards.Add(new AppItemReward(message.values[i].itemId, message.values[i].itemQuantity * Multiplier(multipliers, i), applyItemRewards));
			}
			return rewards;
		}

		public static List<AppItemReward> GetRewardsForRewardListMessage(Belsavel.Items.ItemQuantityListMessage message, bool applyItemRewards = false, List<int> multipliers = null)
		{
			List<AppItemReward> rewards = new List<AppItemReward>();
			for (int i = 0; message != null && message.values != null && i < message.values.Length; i++)
			{
				rewards.Add(new AppItemReward(message.values[i].itemId, message.values[i].quantity * Multiplier(multipliers, i), applyItemRewards));
			}
			return rewards;
		}

		private static int Multiplier(List<int> multipliers, int index)
		{
			// Entries past the end of the multiplier list keep their quantity. For example,
			// multipliers [2] over quantities 4, 4, 4 give 8, 4, 4.
			return multipliers != null && index < multipliers.Count ? multipliers[index] : 1;
		}
	}
}
