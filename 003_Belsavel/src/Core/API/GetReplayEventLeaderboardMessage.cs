/*
 * Request for the replay event leaderboard; the constructor sets the request name
 * getReplayEventLeaderboard, so a freshly made instance is ready to send without further setup.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.API
{
    [Serializable]
    [ProtoContract]
    public class GetReplayEventLeaderboardMessage : ProtobufMessage, IAPIRequest
    {
        public GetReplayEventLeaderboardMessage()
        {
            RequestMessage = new RequestMessage("getReplayEventLeaderboard");
        }

        [ProtoMember(1, IsRequired = true, Name = "requestMessage")]
        public RequestMessage RequestMessage { get; set; }
    }
}
