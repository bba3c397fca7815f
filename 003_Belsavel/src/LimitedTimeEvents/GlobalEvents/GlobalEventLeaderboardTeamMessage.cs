/*
 * One team on the global event leaderboard: its id, name, colour string and 64-bit point total,
 * plus a ticker that reuses the user list message type.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    [Serializable]
    [ProtoContract]
    public class GlobalEventLeaderboardTeamMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int teamId;
        [ProtoMember(2)]
        public string name;
        [ProtoMember(3)]
        public string teamColor;
        [ProtoMember(4)]
        public long points;
        [ProtoMember(5)]
        public GlobalEventLeaderboardUserListMessage ticker;
    }
}
