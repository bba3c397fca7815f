/*
 * Protobuf message carrying Facebook sign-in parameters as four strings. The ProtoMember numbers
 * are the wire tags, so changing one breaks reading of already-encoded data.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.SocialSignOn
{
    [Serializable]
    [ProtoContract]
    public class FacebookSignInParametersMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public string fbuid;
        [ProtoMember(2)]
        public string fbProfile;
        [ProtoMember(3)]
        public string facebookAccessToken;
        [ProtoMember(4)]
        public string appRequests;
    }
}
