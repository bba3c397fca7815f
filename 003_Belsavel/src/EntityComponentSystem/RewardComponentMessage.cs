/*
 * Protobuf reward component holding a loot entry key, an expansion id, a group of game currency
 * amounts and a list of item quantities.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Items;
using ProtoBuf;

namespace Belsavel.EntityComponentSystem
{
	[Serializable]
	[ProtoContract]
	public class RewardComponentMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public string lootEntryKey;
		[ProtoMember(2)]
		public int expansionId;
		[ProtoMember(3)]
		public GameCurrencyAmountGroupMessage gameCurrencyAmountGroupMessage;
		[ProtoMember(4)]
		public List<ItemQuantityMessage> itemQuantities;
	}
}
