/*
 * Pairs an item id with a quantity as a protobuf message; the two-argument constructor fills both
 * fields, and the empty one leaves them zero.
 */
using ProtoBuf;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.Items
{
	[System.Serializable]
    [ProtoContract]
    public class ItemQuantityMessage : ProtobufMessage
    {
		[ProtoMember(1)]
		public int itemId;

		[ProtoMember(2)]
		public int quantity;

		public ItemQuantityMessage() {}

		public ItemQuantityMessage(int itemId, int quantity)
		{
			this.itemId = itemId;
			this.quantity = quantity;
		}
    }
}
