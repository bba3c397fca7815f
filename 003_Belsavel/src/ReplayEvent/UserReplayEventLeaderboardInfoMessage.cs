/*
 * Holds a single field, the user's league in a replay event leaderboard.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.ReplayEvent
{
    [Serializable]
    [ProtoContract]
    public class UserReplayEventLeaderboardInfoMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int league;
    }
}
