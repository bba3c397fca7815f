/*
 * Protobuf message listing the item quantities to grant at one threshold value. Instances compare
 * by that value.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Items
{
    [Serializable]
    [ProtoContract]
    public class ItemGrantsAtThresholdMessage : ProtobufMessage, IComparable<ItemGrantsAtThresholdMessage>
    {
        [ProtoMember(1)]
        public int thresholdValue;
        [ProtoMember(2)]
        public List<ItemQuantityMessage> itemsToGrant;
        /// <summary>
        /// Orders ascending by thresholdValue, and ItemGrantScheduleMessage sorts its entries with
        /// this.
        /// </summary>
        public int CompareTo(ItemGrantsAtThresholdMessage other)
        {
            return thresholdValue.CompareTo(other.thresholdValue);
        }
    }

}
