/*
 * Protobuf response to social sign-out with a single userReloaded flag, false unless the message
 * sets it.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.SocialSignOn
{
    [Serializable]
    [ProtoContract]
    public class SocialSignOutResponseMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public bool userReloaded;
    }
}
