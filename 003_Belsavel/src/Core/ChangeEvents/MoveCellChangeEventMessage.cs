/*
 * Protobuf message moving a cell to target server coordinates and a rotation. It is wrapped by
 * CellChangeEvent. It can be built from raw coordinates or from the cell's state after the move.
 * Zero defaults let unset target fields be omitted and read back as 0.
 */
using System;
using System.ComponentModel;

using ProtoBuf;

using Belsavel.Core.Protobuf;
using Belsavel.CellBoard;
using UnityEngine;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    [ChangeEventWrapper(typeof(CellChangeEvent))]
    public class MoveCellChangeEventMessage : ProtobufMessage, IChangeEvent, ICellChangeEvent
    {
        /// <summary>
        /// Nested cell message stays null until deserialization.
        /// </summary>
        public MoveCellChangeEventMessage() {} // For deserialization

        public MoveCellChangeEventMessage(UInt64 cellId, int x, int z)
            : this()
        {
            cellChangeEventMessage = new CellChangeEventMessage(cellId);
            targetX = x;
            targetZ = z;
        }

        /// <summary>
        /// Takes the id and server x/z from the moved cell, then rounds its y rotation to whole
        /// degrees; for example, 89.6 becomes 90.
        /// </summary>
        public MoveCellChangeEventMessage(CellMessage cellMessageAfterMove)
            : this(cellMessageAfterMove.cellId, cellMessageAfterMove.ServerX, cellMessageAfterMove.ServerZ)
        {
            targetRotation = Mathf.RoundToInt(cellMessageAfterMove.Rotation.eulerAngles.y);
        }

        [ProtoMember(1, IsRequired=true)]
        public CellChangeEventMessage cellChangeEventMessage;

        /// <summary>
        /// With a default of 0, a zero coordinate is not written and deserializes back to 0.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(2)]
        public int targetX;

        [DefaultValue(0)]
        [ProtoMember(3)]
        public int targetZ;

        [DefaultValue(0)]
        [ProtoMember(4)]
        public int targetRotation;

        public CellChangeEventMessage CellChangeEventMessage
        {
            get { return cellChangeEventMessage; }
        }

        public ChangeEventMessage ChangeEventMessage
        {
            // Comes from the nested cell message.
            get { return cellChangeEventMessage.ChangeEventMessage; }
        }
    }
}
