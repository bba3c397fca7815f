/*
 * Request asking the server for a potential King of the Hill bracket; its only field is the
 * required request header, which the constructor creates with the API call name.
 */
using System;
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
    [Serializable]
    [ProtoContract]
    public class KingOfTheHillGetPotentialBracketMessage : ProtobufMessage, IAPIRequest
    {
        public KingOfTheHillGetPotentialBracketMessage()
        {
            RequestMessage = new RequestMessage("kingOfTheHillGetPotentialBracket");
        }

        [ProtoMember(1, IsRequired = true, Name = "requestMessage")]
        public RequestMessage RequestMessage { get; set; }
    }
}
