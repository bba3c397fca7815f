/*
 * Login request carrying the Facebook user id, profile, app requests, access token and an
 * encrypted profile as strings; the sender sets RequestMessage.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.API
{
    [Serializable]
    [ProtoContract]
    public class FacebookLoginMessage : ProtobufMessage, IAPIRequest
    {
        [ProtoMember(1, IsRequired = true, Name = "requestMessage")]
        public RequestMessage RequestMessage { get; set; }
        [ProtoMember(2)]
        public string fbuid;
        [ProtoMember(3)]
        public string fbProfile;
        [ProtoMember(4)]
        public string appRequests;
        [ProtoMember(5)]
        public string accessToken;
        [ProtoMember(6)]
        public string encryptedFbProfile;
    }
}
