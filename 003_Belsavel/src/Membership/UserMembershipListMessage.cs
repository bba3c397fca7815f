using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Membership
{
    /// <summary>
    /// Protobuf list of UserMembershipMessage entries; it adds no members of its own.
    /// </summary>
    [Serializable]
    [ProtoContractTemplate]
    public class UserMembershipListMessage : ProtobufList<UserMembershipMessage>
    {
    }
}
