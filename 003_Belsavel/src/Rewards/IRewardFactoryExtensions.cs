/*
 * Expands each descriptor through the given factory and joins the results into one flat list,
 * keeping descriptor order. An empty descriptor list gives an empty list.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Rewards
{
    public static class IRewardFactoryExtensions
    {
        public static List<IReward> MakeRewardsWithDescriptorList(this IRewardFactory factory, IList<IRewardDescriptor> descriptorList)
        {
            List<IReward> rewards = new List<IReward>();
            for (int i = 0; i < descriptorList.Count; ++i)
            {
                List<IReward> descriptorRewards = factory.MakeRewardsWithDescriptor(descriptorList[i]);
                rewards.AddRange(descriptorRewards);
               
            }

            return rewards;
        }
    }
}
