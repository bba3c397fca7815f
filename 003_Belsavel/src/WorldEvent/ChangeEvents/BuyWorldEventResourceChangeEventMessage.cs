/*
 * Change event describing a world event purchase. It records which event, the item and quantity, a
 * threshold, the favor cost, and a flag marking a threshold purchase. The full constructor creates
 * a fresh ChangeEventMessage, while the parameterless one, kept for deserialization, leaves it
 * null.
 */
using System;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Items;
using ProtoBuf;

namespace Belsavel.WorldEvent.ChangeEvents
{
	[Serializable]
	[ProtoContract]
	public class BuyWorldEventResourceChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		/// <summary>
		/// Marked required, so serialization always writes field 1.
		/// </summary>
		[ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
		public ChangeEventMessage ChangeEventMessage { get; set; }
		[ProtoMember(2)]
		public int worldEventId;
		[ProtoMember(3)]
		public ItemQuantityMessage itemQuantity;
		[ProtoMember(4)]
		public int threshold;
		[ProtoMember(5)]
		public int favorCost;
		[ProtoMember(6)]
		public bool isBuyThreshold;

		public BuyWorldEventResourceChangeEventMessage() {}

		/// <summary>
		/// The item id and quantity are packed into one new ItemQuantityMessage.
		/// </summary>
		public BuyWorldEventResourceChangeEventMessage(int worldEventId, int itemId, int quantity, int threshold, int favorCost, bool isBuyThreshold) : this()
		{
		    ChangeEventMessage = new ChangeEventMessage();
		    this.worldEventId = worldEventId;
		    itemQuantity = new ItemQuantityMessage { itemId = itemId, quantity = quantity };
		    this.threshold = threshold;
		    this.favorCost = favorCost;
		    this.isBuyThreshold = isBuyThreshold;
		}
	}
}
