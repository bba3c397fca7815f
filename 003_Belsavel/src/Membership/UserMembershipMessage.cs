using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Membership
{
    [Serializable]
    [ProtoContract]
    public class UserMembershipMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public object /*H2B-UNRESOLVED*/ lastCollectedTime;
        [ProtoMember(2)]
        public object /*H2B-UNRESOLVED*/ endTime;
        [ProtoMember(3)]
        public object /*H2B-UNRESOLVED*/ startTime;
        [ProtoMember(4)]
        public object /*H2B-UNRESOLVED*/ membershipId;
    }
}
