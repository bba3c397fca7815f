/*
 * Protobuf message that names a loot drop by key in field 1; its getReward returns null.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;
using Belsavel.Rewards;

namespace Belsavel.Loot
{
	[ProtoContract]
	[System.Serializable]
	public class LootDropKeyRewardMessage: ProtobufMessage, ILootDropRewardMessage
	{
		[ProtoMember(1)]
		public string dropKey;

		public LootDropKeyRewardMessage ()
		{
		}

		public IRewardDescriptor getReward()
		{
			return null;
		}
	}
}
