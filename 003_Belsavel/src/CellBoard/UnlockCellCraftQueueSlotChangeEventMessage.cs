/*
 * Change event for unlocking one slot of a cell's craft queue, carrying the slot index and its
 * cost as a currency amount group.
 */
using System;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using ProtoBuf;

namespace Belsavel.CellBoard
{
    [Serializable]
    [ProtoContract]
    public class UnlockCellCraftQueueSlotChangeEventMessage : ProtobufMessage, IChangeEvent, ICellChangeEvent
    {
        [ProtoMember(1)]
        public CellChangeEventMessage cellChangeEventMessage;
        [ProtoMember(2)]
        public int slotIndex;
        [ProtoMember(3)]
        public GameCurrencyAmountGroupMessage unlockCost;

        public CellChangeEventMessage CellChangeEventMessage { get { return cellChangeEventMessage; } }
        /// <summary>
        /// No constructor sets cellChangeEventMessage, so it must be deserialized or assigned
        /// before this is read.
        /// </summary>
        public ChangeEventMessage ChangeEventMessage { get { return cellChangeEventMessage.ChangeEventMessage; } }
    }
}
