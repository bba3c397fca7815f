/*
 * Both methods take the same reward quantity, and each returns a list of reward descriptors.
 */
using System.Collections.Generic;

namespace Belsavel.Rewards
{

    public interface IRewardHandler
    {

        IList<IRewardDescriptor> GrantReward( RewardQuantity rewardQuantity );
        IList<IRewardDescriptor> GetRewardDescriptor( RewardQuantity rewardQuantity );

    }

}
