/*
 * Request to collect a membership by id at a given time. The two-argument constructor sets the
 * request name collectMembership; the parameterless one leaves RequestMessage null for
 * deserialization or the sender to fill.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.API
{
    [Serializable]
    [ProtoContract]
    public class CollectMembershipMessage : ProtobufMessage, IAPIRequest
    {
        [ProtoMember(1, IsRequired = true, Name = "requestMessage")]
        public RequestMessage RequestMessage { get; set; }
        [ProtoMember(2)]
        public int membershipId;
        [ProtoMember(3)]
        public long collectTime;

        public CollectMembershipMessage() {}

        public CollectMembershipMessage(int membershipId, long collectTime) : this()
        {
            RequestMessage = new RequestMessage("collectMembership");
            this.membershipId = membershipId;
            this.collectTime = collectTime;
        }
    }
}
