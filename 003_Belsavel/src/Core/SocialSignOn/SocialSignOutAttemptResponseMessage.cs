using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.SocialSignOn
{
    [Serializable]
    [ProtoContract]
    public class SocialSignOutAttemptResponseMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public object /*H2B-UNRESOLVED*/ guestUserProfile;
        [ProtoMember(2)]
        public object /*H2B-UNRESOLVED*/ userWillGetTransferred;
    }
}
