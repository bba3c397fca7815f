/*
 * Change event recording that a craft was put into a given slot of one cell's craft queue,
 * serialized with protobuf.
 */
using System;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.CellBoard
{
    [Serializable]
    [ProtoContract]
    public class EnqueueCellCraftQueueSlotChangeEventMessage : ProtobufMessage, IChangeEvent, ICellChangeEvent
    {
        [ProtoMember(1)]
        public CellChangeEventMessage cellChangeEventMessage;
        [ProtoMember(2)]
        public int craftId;
        [ProtoMember(3)]
        public int slotIndex;

        public CellChangeEventMessage CellChangeEventMessage { get { return cellChangeEventMessage; } }
        /// <summary>
        /// Dereferences cellChangeEventMessage, which the parameterless constructor leaves null
        /// until deserialization fills it.
        /// </summary>
        public ChangeEventMessage ChangeEventMessage { get { return cellChangeEventMessage.ChangeEventMessage; } }

        public EnqueueCellCraftQueueSlotChangeEventMessage() {}

        /// <summary>
        /// Builds the cell part from cellId; craftId and slotIndex are stored as given.
        /// </summary>
        public EnqueueCellCraftQueueSlotChangeEventMessage(ulong cellId, int craftId, int slotIndex) : this()
        {
            cellChangeEventMessage = new CellChangeEventMessage(cellId);
            this.craftId = craftId;
            this.slotIndex = slotIndex;
        }
    }
}
