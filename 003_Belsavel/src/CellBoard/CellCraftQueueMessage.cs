/*
 * Serializable definition of one board item's craft queue: the item id, the crafts it offers, the
 * slot count it starts with, the most slots it can reach, and per-key unlock costs.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using ProtoBuf;

namespace Belsavel.CellBoard
{
    [Serializable]
    [ProtoContract]
    public class CellCraftQueueMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int itemId;
        [ProtoMember(2)]
        public int[] craftIds;
        [ProtoMember(3)]
        public int initialQueueSlots;
        [ProtoMember(4)]
        public int maxQueueSlots;
        [ProtoMember(5)]
        public IntToCostMessageDictionaryMessage unlockCosts;
    }
}
