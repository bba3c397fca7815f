/*
 * Protobuf message for harvesting a craft from one cell. It records the produced item id next to
 * the nested cell message. The attribute names CellChangeEvent as its adapter.
 */
using System;

using ProtoBuf;

using Belsavel.Core.Protobuf;
using Belsavel.CellBoard;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    [ChangeEventWrapper(typeof(CellChangeEvent))]
    public class HarvestCraftChangeEventMessage : ProtobufMessage, IChangeEvent, ICellChangeEvent
    {
        /// <summary>
        /// cellChangeEventMessage remains null here, so the header getters throw until
        /// deserialization fills it.
        /// </summary>
        public HarvestCraftChangeEventMessage() {} // For deserialization

        public HarvestCraftChangeEventMessage(UInt64 cellId, int productItemId)
            : this()
        {
            // Holds the cell id and the header for this event.
            cellChangeEventMessage = new CellChangeEventMessage(cellId);
            this.productItemId = productItemId;
        }

        [ProtoMember(1, IsRequired=true)]
        public CellChangeEventMessage cellChangeEventMessage;

        [ProtoMember(2)]
        public int productItemId;

        public CellChangeEventMessage CellChangeEventMessage
        {
            get { return cellChangeEventMessage; }
        }

        public ChangeEventMessage ChangeEventMessage
        {
            // Header lives in the nested cell message.
            get { return cellChangeEventMessage.ChangeEventMessage; }
        }

    }
}
