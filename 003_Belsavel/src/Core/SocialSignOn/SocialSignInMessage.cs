/*
 * Protobuf social sign-in request, usable as an IAPIRequest. Its RequestMessage is named
 * "socialSignIn", and loginMessage and apiVersion are left for the caller.
 */
using System;
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.SocialSignOn
{
    [Serializable]
    [ProtoContract]
    public class SocialSignInMessage : ProtobufMessage, IAPIRequest
    {
        [ProtoMember(1, IsRequired = true, Name = "requestMessage")]
        public RequestMessage RequestMessage { get; set; }
        [ProtoMember(2)]
        public LoginMessage loginMessage;
        [ProtoMember(3)]
        public string apiVersion;

        /// <summary>
        /// Setting RequestMessage here gives every new instance its request name before any other
        /// field is filled.
        /// </summary>
        public SocialSignInMessage()
        {
            RequestMessage = new RequestMessage("socialSignIn");
        }
    }
}
