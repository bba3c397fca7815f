/*
 * Protobuf response to a sign-out attempt: a transfer flag that reads false when absent, and a
 * self-describing guest profile message that may be null.
 */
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
        public bool userWillGetTransferred;
        [ProtoMember(2)]
        public SelfDescribingProtobufMessage guestUserProfile;
    }
}
