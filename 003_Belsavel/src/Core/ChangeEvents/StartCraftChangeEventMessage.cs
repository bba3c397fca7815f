/*
 * Protobuf message starting a craft on one cell. It is wrapped by CellChangeEvent, and the craft
 * id sits beside the nested cell message.
 */
using System;

using ProtoBuf;

using Belsavel.Core.Protobuf;
using Belsavel.CellBoard;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    [ChangeEventWrapper(typeof(CellChangeEvent))]
    public class StartCraftChangeEventMessage : ProtobufMessage, IChangeEvent, ICellChangeEvent
    {
        /// <summary>
        /// Nested cell message stays null until deserialization.
        /// </summary>
        public StartCraftChangeEventMessage() {} // For deserialization

        /// <summary>
        /// Argument order is craftId first, then cellId.
        /// </summary>
        public StartCraftChangeEventMessage(int craftId, UInt64 cellId)
            : this()
        {
            // Holds the cell id and the header.
            cellChangeEventMessage = new CellChangeEventMessage(cellId);
            this.craftId = craftId;
        }

        [ProtoMember(1, IsRequired=true)]
        public CellChangeEventMessage cellChangeEventMessage;

        [ProtoMember(2)]
        public int craftId;

        public CellChangeEventMessage CellChangeEventMessage
        {
            get { return cellChangeEventMessage; }
        }

        public ChangeEventMessage ChangeEventMessage
        {
            // Header comes from the nested cell message.
            get { return cellChangeEventMessage.ChangeEventMessage; }
        }
    }
}
