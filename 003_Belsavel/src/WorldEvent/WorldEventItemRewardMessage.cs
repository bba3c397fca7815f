/*
 * One world event reward for protobuf: an item id, a quantity and an unlock flag; the constructor
 * only fills these three.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.WorldEvent
{
	[Serializable]
	[ProtoContract]
	public class WorldEventItemRewardMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int itemId;
		[ProtoMember(2)]
		public int itemQuantity;
		[ProtoMember(3)]
		public bool isUnlock;

		public WorldEventItemRewardMessage() {}

		public WorldEventItemRewardMessage(int itemId, int itemQuantity, bool isUnlock) : this()
		{
		    this.itemId = itemId;
		    this.itemQuantity = itemQuantity;
		    this.isUnlock = isUnlock;
		}
	}
}
