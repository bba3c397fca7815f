/*
 * A change event that tells the server which received requests were accepted, listed by request id
 * and by profile id.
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
    public class AcceptRequestChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        [ProtoMember(2)]
        public List<string> requestIds;
        [ProtoMember(3)]
        public List<string> profileIds;

        /// <summary>
        /// This constructor leaves ChangeEventMessage null for deserialization to fill. Only the
        /// two-list constructor creates one.
        /// </summary>
        public AcceptRequestChangeEventMessage() {}

        public AcceptRequestChangeEventMessage(List<string> requestIds, List<string> profileIds) : this()
        {
            ChangeEventMessage = new ChangeEventMessage();
            this.requestIds = requestIds;
            this.profileIds = profileIds;
        }
    }
}
