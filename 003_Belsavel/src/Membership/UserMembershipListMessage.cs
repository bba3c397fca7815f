using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Membership
{
    [Serializable]
    [ProtoContract]
    public class UserMembershipListMessage : ProtobufList<UserMembershipMessage>
    {
    }
}
