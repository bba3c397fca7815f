/*
 * Serializable change event for a scheduled item grant, holding a schedule key, threshold id, item
 * id and quantity next to a required ChangeEventMessage.
 */
using System;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Items.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class GrantScheduledItemChangeEventMessage : ProtobufMessage, IChangeEvent, ISerializableByteArray
    {
        /// <summary>
        /// Leaves ChangeEventMessage null until deserialization or internal code sets it.
        /// </summary>
        public GrantScheduledItemChangeEventMessage()
        {
        }

        public GrantScheduledItemChangeEventMessage(
            string scheduleKey,
            int thresholdId,
            int itemId,
            int quantity)
        {
            // Each event built here gets its own ChangeEventMessage, so the required member 1 is
            // present when serialized.
            this.ChangeEventMessage = new ChangeEventMessage();
            this.scheduleKey = scheduleKey;
            this.thresholdId = thresholdId;
            this.itemId = itemId;
            this.quantity = quantity;
        }

        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; internal set; }
        [ProtoMember(2)]
        public string scheduleKey;
        [ProtoMember(3)]
        public int thresholdId;
        [ProtoMember(4)]
        public int itemId;
        [ProtoMember(5)]
        public int quantity;
    }
}
