/*
 * Protobuf message taking a cell out of storage. It places the cell at target server coordinates
 * with a rotation and an item id. It is wrapped by CellChangeEvent, and zero defaults let unset
 * fields be omitted.
 */
using System;

using ProtoBuf;

using Belsavel.Core.Protobuf;
using Belsavel.CellBoard;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    [ChangeEventWrapper(typeof(CellChangeEvent))]
    public class UnstoreCellChangeEventMessage : ProtobufMessage, IChangeEvent, ICellChangeEvent
    {
        /// <summary>
        /// Nested cell message stays null until deserialization.
        /// </summary>
        public UnstoreCellChangeEventMessage() {} // For deserialization

        /// <summary>
        /// Argument order is cell id, x, z, rotation, item id.
        /// </summary>
        public UnstoreCellChangeEventMessage(UInt64 cellId, int x, int z, int rotation, int itemId)
            :this()
        {
            // The nested message holds both cell id and header.
            cellChangeEventMessage = new CellChangeEventMessage(cellId);
            targetX = x;
            targetZ = z;
            targetRotation = rotation;
            this.itemId = itemId;
        }

        [ProtoMember(1, IsRequired=true)]
        public CellChangeEventMessage cellChangeEventMessage;

        [S8ServerDefaultValue(0)]
        [ProtoMember(2)]
        public int targetX;

        [S8ServerDefaultValue(0)]
        [ProtoMember(3)]
        public int targetZ;

        [S8ServerDefaultValue(0)]
        [ProtoMember(4)]
        public int targetRotation;

        [S8ServerDefaultValue(0)]
        [ProtoMember(5)]
        public int itemId;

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
