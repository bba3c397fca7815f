/*
 * Shows each loot reward, one at a time in list order, through the shared interactive reward
 * manager at the given position as a pre-collect reward.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using Belsavel.Rewards;

namespace Belsavel.Loot
{
    [Serializable]
    public class InteractiveRewardLootDropHandler : ILootDropHandler
    {

        #region Constructors

        public InteractiveRewardLootDropHandler()
        {
        }

        #endregion

        #region ILootDropHandler implementation

        public void ApplyReward(List<IRewardDescriptor> rewards, Vector3 position)
        {
			// An empty list shows nothing; a null list throws when Count is read.
			for ( int index = 0; index < rewards.Count; index++ )
			{
				IRewardDescriptor reward = rewards[index];
				Singleton<InteractiveRewardManager>.Instance.Show( reward, position, RewardApplyType.PRE_COLLECT, null);
			}
		}

		#endregion
    }
}
