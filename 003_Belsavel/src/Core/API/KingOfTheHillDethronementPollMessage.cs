/*
 * A poll request that carries nothing but its envelope, which names the server method the call is
 * sent to.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.API
{
    [Serializable]
    [ProtoContract]
    public class KingOfTheHillDethronementPollMessage : ProtobufMessage, IAPIRequest
    {
        public KingOfTheHillDethronementPollMessage()
        {
            RequestMessage = new RequestMessage("kingOfTheHillDethronementPollProtobuf");
        }

        /// <summary>
        /// IsRequired makes protobuf-net write tag 1 even when it holds a default.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "requestMessage")]
        public RequestMessage RequestMessage { get; set; }
    }
}
