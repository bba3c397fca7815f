/*
 * Change event for fertilizing a craft in a slot of one cell's craft queue, carrying the cost as a
 * currency amount group.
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
    public class FertilizeCellCraftQueueSlotChangeEventMessage : ProtobufMessage, IChangeEvent, ICellChangeEvent
    {
        [ProtoMember(1)]
        public CellChangeEventMessage cellChangeEventMessage;
        [ProtoMember(2)]
        public int craftId;
        [ProtoMember(3)]
        public int slotIndex;
        [ProtoMember(4)]
        public GameCurrencyAmountGroupMessage fertilizeCost;

        public CellChangeEventMessage CellChangeEventMessage { get { return cellChangeEventMessage; } }
        /// <summary>
        /// No constructor here sets cellChangeEventMessage, so it must come from deserialization or
        /// assignment before this is read.
        /// </summary>
        public ChangeEventMessage ChangeEventMessage { get { return cellChangeEventMessage.ChangeEventMessage; } }
    }
}
