/*
 * Request to the server for King of the Hill enthronement; the constructor fills the required
 * request header with the API call name, and the message has no other payload.
 */
using System;
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
    [Serializable]
    [ProtoContract]
    public class KingOfTheHillEnthronementMessage : ProtobufMessage, IAPIRequest
    {
        public KingOfTheHillEnthronementMessage()
        {
            RequestMessage = new RequestMessage("kingOfTheHillEnthronement");
        }

        [ProtoMember(1, IsRequired = true, Name = "requestMessage")]
        public RequestMessage RequestMessage { get; set; }
    }
}
