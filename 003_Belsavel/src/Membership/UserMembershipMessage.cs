using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Membership
{
    /// <summary>
    /// One user's membership window and last collection, all times as longs.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class UserMembershipMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int membershipId;
        [ProtoMember(2)]
        public long startTime;
        [ProtoMember(3)]
        public long endTime;
        [ProtoMember(4)]
        public long lastCollectedTime;
    }
}
