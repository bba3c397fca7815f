/*
 * Protobuf response with an autoSelect flag and a self-describing profile message.
 * GetSocialUserProfileProtobufMessage unwraps that message to a ProtobufMessage, or gives null.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.SocialSignOn
{
    [Serializable]
    [ProtoContract]
    public class SocialUserProfileResponseMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public bool autoSelect;
        [ProtoMember(2)]
        public SelfDescribingProtobufMessage socialUserProfile;
    }
}
