/*
 * Expands one reward descriptor into a list of IReward.
 */
using System.Collections.Generic;

namespace Belsavel.Rewards
{
	public interface IRewardFactory
	{
		List<IReward> MakeRewardsWithDescriptor( IRewardDescriptor descriptor );
	}
}
