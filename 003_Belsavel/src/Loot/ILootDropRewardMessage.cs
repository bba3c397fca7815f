/*
 * Wraps a single IRewardDescriptor, which getReward returns.
 */
using Belsavel.Rewards;

namespace Belsavel.Loot
{
	public interface ILootDropRewardMessage
	{
		IRewardDescriptor getReward();
	}
}
