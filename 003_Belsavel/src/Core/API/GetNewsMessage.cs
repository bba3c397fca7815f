/*
 * News request whose constructor fills the request header with the name getNews, so a new instance
 * needs no further setup.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.API
{
    [Serializable]
    [ProtoContract]
    public class GetNewsMessage : ProtobufMessage, IAPIRequest
    {
        public GetNewsMessage()
        {
            RequestMessage = new RequestMessage("getNews");
        }

        [ProtoMember(1, IsRequired = true, Name = "requestMessage")]
        public RequestMessage RequestMessage { get; set; }
    }
}
