/*
 * Protobuf message upgrading one cell to a new item id. Unlike the other cell messages, its
 * attribute names UpgradeCellChangeEvent as the adapter, not CellChangeEvent.
 */
using System;

using ProtoBuf;

using Belsavel.Core.Protobuf;
using Belsavel.CellBoard;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    [ChangeEventWrapper(typeof(UpgradeCellChangeEvent))]
    public class UpgradeCellChangeEventMessage : ProtobufMessage, IChangeEvent, ICellChangeEvent
    {
        /// <summary>
        /// Nested cell message stays null until deserialization, so the header getter throws before
        /// then.
        /// </summary>
        public UpgradeCellChangeEventMessage() {} // For deserialization

        public UpgradeCellChangeEventMessage(UInt64 cellId, int newItemId_)
            :this()
        {
            // Holds the cell id and the header.
            cellChangeEventMessage = new CellChangeEventMessage(cellId);
            newItemId = newItemId_;
        }

        [ProtoMember(1, IsRequired=true)]
        public CellChangeEventMessage cellChangeEventMessage;

        /// <summary>
        /// The item the cell becomes after the upgrade.
        /// </summary>
        [S8ServerDefaultValue(0)]
        [ProtoMember(2)]
        public int newItemId;

        public CellChangeEventMessage CellChangeEventMessage
        {
            get { return cellChangeEventMessage; }
        }

        public ChangeEventMessage ChangeEventMessage
        {
            // Read through the nested cell message.
            get { return cellChangeEventMessage.ChangeEventMessage; }
        }
    }
}
