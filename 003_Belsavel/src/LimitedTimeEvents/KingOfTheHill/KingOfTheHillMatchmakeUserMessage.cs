/*
 * Request to matchmake the user for King of the Hill; the constructor fills the required request
 * header, the message's only field, with the API call name.
 */
using System;
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
    [Serializable]
    [ProtoContract]
    public class KingOfTheHillMatchmakeUserMessage : ProtobufMessage, IAPIRequest
    {
        public KingOfTheHillMatchmakeUserMessage()
        {
            RequestMessage = new RequestMessage("kingOfTheHillMatchmakeUser");
        }

        [ProtoMember(1, IsRequired = true, Name = "requestMessage")]
        public RequestMessage RequestMessage { get; set; }
    }
}
