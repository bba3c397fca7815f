/*
 * A change event for a gift of one item sent to the listed profiles.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Social.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class SendGiftChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        [ProtoMember(2)]
        public List<string> profileIds;
        [ProtoMember(3)]
        public int itemId;

        /// <summary>
        /// This constructor leaves ChangeEventMessage unset for deserialization to fill. Code that
        /// makes a new event should call the list constructor, which creates it.
        /// </summary>
        public SendGiftChangeEventMessage() {}

        public SendGiftChangeEventMessage(List<string> profileIds, int itemId) : this()
        {
            ChangeEventMessage = new ChangeEventMessage();
            this.profileIds = profileIds;
            this.itemId = itemId;
        }
    }
}
