/*
 * Defines protobuf-net messages for changes to a global craft queue: enqueuing, fertilizing at a
 * favor cost, storing a product, and unlocking a slot. Each message implements IChangeEvent
 * through a required ChangeEventMessage at tag 1 and carries integer fields at the tags after it.
 * The parameterless constructors serve deserialization and leave ChangeEventMessage null until the
 * reader fills it, while the other constructors create a fresh ChangeEventMessage.
 */
using ProtoBuf;

using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.ChangeEvents.Processor;
using Belsavel.Core.Protobuf;


namespace Belsavel.GlobalCraftQueue
{
	[ProtoContract()]
	public class EnqueueGlobalCraftChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		/// <summary>
		/// Required, so it is always written; the internal setter lets only this assembly and the
		/// serializer assign it.
		/// </summary>
		[ProtoMember(1, Name = "changeEventMessage", IsRequired = true)] public ChangeEventMessage ChangeEventMessage { get; internal set; }

		/// <summary>
		/// Tag numbers, not names or declaration order, identify fields on the wire; changing one
		/// breaks reading of data written with the old number.
		/// </summary>
		[ProtoMember(2)] public int craftQueueId;
		[ProtoMember(3)] public int craftId;
		[ProtoMember(4)] public int slotIndex;

		public EnqueueGlobalCraftChangeEventMessage()
		{
		}

		public EnqueueGlobalCraftChangeEventMessage(int craftQueueId, int craftId, int slotIndex)
			: this()
		{
			ChangeEventMessage = new ChangeEventMessage();
			this.craftQueueId = craftQueueId;
			this.craftId = craftId;
			this.slotIndex = slotIndex;
		}
	}

	[ProtoContract()]
	public class FertilizeGlobalCraftChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		[ProtoMember(1, Name = "changeEventMessage", IsRequired = true)] public ChangeEventMessage ChangeEventMessage { get; internal set; }

		[ProtoMember(2)] public int craftQueueId;
		[ProtoMember(3)] public int craftId;
		[ProtoMember(4)] public int slotIndex;
		[ProtoMember(5)] public int favorCost;

		public FertilizeGlobalCraftChangeEventMessage()
		{
		}

		public FertilizeGlobalCraftChangeEventMessage(int craftQueueId, int craftId, int slotIndex, int favorCost)
			: this()
		{
			ChangeEventMessage = new ChangeEventMessage();
			this.craftQueueId = craftQueueId;
			this.craftId = craftId;
			this.slotIndex = slotIndex;
			this.favorCost = favorCost;
		}
	}

	[ProtoContract()]
	public class StoreGlobalCraftChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		[ProtoMember(1, Name = "changeEventMessage", IsRequired = true)] public ChangeEventMessage ChangeEventMessage { get; internal set; }

		[ProtoMember(2)] public int craftQueueId;
		[ProtoMember(3)] public int craftId;
		[ProtoMember(4)] public int productItemId;
		[ProtoMember(5)] public int productItemQuantity;
		/// <summary>
		/// slotIndex is tag 6 here but tag 4 in the enqueue and fertilize messages, so the same
		/// field name does not share a tag across messages.
		/// </summary>
		[ProtoMember(6)] public int slotIndex;

		public StoreGlobalCraftChangeEventMessage()
		{
		}

		public StoreGlobalCraftChangeEventMessage(int craftQueueId, int craftId, int productItemId, int productItemQuantity, int slotIndex)
			: this()
		{
			ChangeEventMessage = new ChangeEventMessage();
			this.craftQueueId = craftQueueId;
			this.craftId = craftId;
			this.productItemId = productItemId;
			this.productItemQuantity = productItemQuantity;
			this.slotIndex = slotIndex;
		}
	}

	[ProtoContract()]
	public class UnlockGlobalCraftSlotChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		[ProtoMember(1, Name = "changeEventMessage", IsRequired = true)] public ChangeEventMessage ChangeEventMessage { get; internal set; }

		[ProtoMember(2)] public int craftQueueId;
		[ProtoMember(3)] public int slotIndex;

		public UnlockGlobalCraftSlotChangeEventMessage()
		{
		}

		public UnlockGlobalCraftSlotChangeEventMessage(int craftQueueId, int slotIndex)
			: this()
		{
			ChangeEventMessage = new ChangeEventMessage();
			this.craftQueueId = craftQueueId;
			this.slotIndex = slotIndex;
		}

		/// <summary>
		/// Chains through the two-argument constructor, which leaves clientFavorCost at 0; a
		/// message built that way and one read without tag 4 both end up with 0.
		/// </summary>
		public UnlockGlobalCraftSlotChangeEventMessage(int craftQueueId, int slotIndex, int clientFavorCost)
			: this(craftQueueId, slotIndex)
		{
			this.clientFavorCost = clientFavorCost;
		}

		[ProtoMember(4)]
		public int clientFavorCost;
	}
}
