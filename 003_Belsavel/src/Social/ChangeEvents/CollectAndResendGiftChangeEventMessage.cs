/*
 * A change event that lists the gifts to collect and send back, by gift id and by profile id.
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
    public class CollectAndResendGiftChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        /// <summary>
        /// Every constructor here creates a ChangeEventMessage, because the list constructor chains
        /// to this one.
        /// </summary>
        public CollectAndResendGiftChangeEventMessage() { ChangeEventMessage = new ChangeEventMessage(); }

        public CollectAndResendGiftChangeEventMessage(List<string> giftIds, List<string> profileIds) : this()
        {
            this.giftIds = giftIds;
            this.profileIds = profileIds;
        }

        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        [ProtoMember(2)]
        public List<string> giftIds;
        [ProtoMember(3)]
        public List<string> profileIds;
    }
}
