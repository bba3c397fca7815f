/*
 * Turns an item reward message into a reward descriptor carrying the item id, the quantity and the
 * shared loot storage-capacity flag.
 */
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Rewards;
using Belsavel.Currency;

namespace Belsavel.Loot
{
    public class LootDropItemReward
    {
        LootDropItemRewardMessage _message = null;

        public LootDropItemReward(LootDropItemRewardMessage message)
        {
            _message = message;
        }

        public IRewardDescriptor GetReward()
        {
            // Builds a new descriptor on every call; BaseLootDrop caches the result.
            RewardDescriptor reward = new RewardDescriptor()
            {
                ItemId = _message.itemId,
                ItemQuantity = _message.itemQuantity,
                CheckStorageCapacity = SharedConstants.Instance.CheckStorageCapacityForLoot
            };

            return reward;
        }
    }
}
