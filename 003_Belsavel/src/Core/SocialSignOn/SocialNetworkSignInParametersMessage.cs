/*
 * Protobuf wrapper that nests the Facebook sign-in parameters as field 1; the field stays null
 * when unset.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.SocialSignOn
{
    [Serializable]
    [ProtoContract]
    public class SocialNetworkSignInParametersMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public FacebookSignInParametersMessage facebook;
    }
}
