/*
 * Holds an item id and quantity for a loot drop and converts them into a reward descriptor,
 * copying both values and taking the storage-capacity check flag from the shared constants
 * singleton.
 */
using System;
using ProtoBuf;

using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Rewards;

namespace Belsavel.Loot
{
	[Serializable]
	[ProtoContract]
	public class LootDropItemRewardMessage : ProtobufMessage, ILootDropRewardMessage
	{
		[ProtoMember(1)]
		public int itemId;
		[ProtoMember(2)]
		public int itemQuantity;
		
		public LootDropItemRewardMessage()
		{
		}

		/// <summary>
		/// Each call builds and returns a new descriptor.
		/// </summary>
		public IRewardDescriptor getReward()
		{
			RewardDescriptor reward = new RewardDescriptor();
			reward.ItemId = this.itemId;
			reward.ItemQuantity = this.itemQuantity;
			reward.CheckStorageCapacity = Singleton<SharedConstants>.Instance.CheckStorageCapacityForLoot;
			return reward;
		}
	}
}
