/*
 * One entry on a global event leaderboard: the shared foreign user info and a 64-bit point count.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Social;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    [Serializable]
    [ProtoContract]
    public class GlobalEventLeaderboardUserMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public ForeignUserInfoMessage userInfo;
        [ProtoMember(2)]
        public long points;
    }
}
