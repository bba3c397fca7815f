/*
 * Global event leaderboard reply: a list of users with their points and a list of teams, as fields
 * 1 and 2.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    [Serializable]
    [ProtoContract]
    public class GlobalEventLeaderboardMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public GlobalEventLeaderboardUserListMessage userList;
        [ProtoMember(2)]
        public GlobalEventLeaderboardTeamListMessage teamList;
    }
}
