/*
 * Protobuf message moving one cell into storage by id. It is wrapped by CellChangeEvent for loot
 * and serialization.
 */
using System;

using ProtoBuf;

using Belsavel.Core.Protobuf;
using Belsavel.CellBoard;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    [ChangeEventWrapper(typeof(CellChangeEvent))]
    public class StoreCellChangeEventMessage : ProtobufMessage, IChangeEvent, ICellChangeEvent
    {
        /// <summary>
        /// Leaves the nested cell message null; the header getter throws until it is filled.
        /// </summary>
        public StoreCellChangeEventMessage() {} // For deserialization

        public StoreCellChangeEventMessage(UInt64 cellId)
            : this()
        {
            // The nested message holds both cell id and header.
            cellChangeEventMessage = new CellChangeEventMessage(cellId);
        }

        [ProtoMember(1, IsRequired=true)]
        public CellChangeEventMessage cellChangeEventMessage;

        public CellChangeEventMessage CellChangeEventMessage
        {
            get { return cellChangeEventMessage; }
        }

        public ChangeEventMessage ChangeEventMessage
        {
            // Taken from the nested cell message.
            get { return cellChangeEventMessage.ChangeEventMessage; }
        }
    }
}
