/*
 * Change event for storing the product of a craft from a slot of one cell's craft queue, carrying
 * the product item id and quantity so the receiver knows what was stored.
 */
using System;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.CellBoard
{
    [Serializable]
    [ProtoContract]
    public class StoreCellCraftQueueItemChangeEventMessage : ProtobufMessage, IChangeEvent, ICellChangeEvent
    {
        [ProtoMember(1)]
        public CellChangeEventMessage cellChangeEventMessage;
        [ProtoMember(2)]
        public int craftId;
        [ProtoMember(3)]
        public int productItemId;
        [ProtoMember(4)]
        public int productItemQuantity;
        [ProtoMember(5)]
        public int slotIndex;

        public CellChangeEventMessage CellChangeEventMessage { get { return cellChangeEventMessage; } }
        /// <summary>
        /// Reads through cellChangeEventMessage, which only the five-argument constructor or
        /// deserialization sets.
        /// </summary>
        public ChangeEventMessage ChangeEventMessage { get { return cellChangeEventMessage.ChangeEventMessage; } }

        public StoreCellCraftQueueItemChangeEventMessage() {}

        /// <summary>
        /// Argument itemId goes to productItemId and quantity to productItemQuantity; the cell part
        /// is built from cellId.
        /// </summary>
        public StoreCellCraftQueueItemChangeEventMessage(ulong cellId, int craftId, int itemId, int quantity, int slotIndex) : this()
        {
            cellChangeEventMessage = new CellChangeEventMessage(cellId);
            this.craftId = craftId;
            productItemId = itemId;
            productItemQuantity = quantity;
            this.slotIndex = slotIndex;
        }
    }
}
