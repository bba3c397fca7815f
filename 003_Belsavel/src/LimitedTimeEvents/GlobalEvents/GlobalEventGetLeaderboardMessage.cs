/*
 * Request for the global event leaderboard; its only payload is the required request header, which
 * the constructor creates with the API call name.
 */
using System;
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    [Serializable]
    [ProtoContract]
    public class GlobalEventGetLeaderboardMessage : ProtobufMessage, IAPIRequest
    {
        public GlobalEventGetLeaderboardMessage()
        {
            RequestMessage = new RequestMessage("globalEventGetLeaderboard");
        }

        [ProtoMember(1, IsRequired = true, Name = "requestMessage")]
        public RequestMessage RequestMessage { get; set; }
    }
}
