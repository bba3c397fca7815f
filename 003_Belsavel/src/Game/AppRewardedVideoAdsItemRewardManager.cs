/*
 * Decides whether an item reward may be granted: for energy items the grant is allowed only if it
 * keeps energy within the maximum, and every other bonus type is allowed.
 */
using System;

using Belsavel.Core;
using Belsavel.Energy;
using Belsavel.Game.Items;
using S8Protobuf;

using Belsavel.Items;
using Belsavel.RewardedVideoAds;

namespace Belsavel.Game
{
    public class AppRewardedVideoAdsItemRewardManager : IRewardedVideoAdsRewardsManager
    {
        public AppRewardedVideoAdsItemRewardManager ()
        {
        }

        public bool 
        CanGrantReward(RewardedVideoAdsRewardSequenceEntryMessage sequenceEntry)
        {
            IAppItem appItem = ItemFactory.LoadById<IAppItem>(sequenceEntry.rewardId);
            
            if (appItem.BonusType == BonusType.BonusTypeEnergy)
            {
                Belsavel.Energy.EnergyManager energyMng = Belsavel.Energy.EnergyManager.Instance;
                
                Int32 newEnergy = energyMng.Energy() + sequenceEntry.quantity;
                
                // Example: energy 3, quantity 2 and max 5 give 5, which is allowed; quantity 3
                // gives 6, which is refused.
                return newEnergy <= energyMng.MaxEnergy();
            }
            
            return true;
        }

    }
}
