/*
 * Holds three leaderboard user lists for a replay event, in fields one to three: friends, a
 * bucketed list and a hall of fame.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.ReplayEvent
{
    [Serializable]
    [ProtoContract]
    public class ReplayEventProgressLeaderboardMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public ReplayEventLeaderboardUserListMessage friendsList;
        [ProtoMember(2)]
        public ReplayEventLeaderboardUserListMessage bucketedList;
        [ProtoMember(3)]
        public ReplayEventLeaderboardUserListMessage hallOfFameList;
    }
}
