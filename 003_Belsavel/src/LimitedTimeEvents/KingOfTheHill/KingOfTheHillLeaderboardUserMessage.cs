/*
 * One user on a King of the Hill leaderboard: shared foreign user info plus points and lifetime
 * points, both 32-bit, unlike the 64-bit global event points.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Social;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
    [Serializable]
    [ProtoContract]
    public class KingOfTheHillLeaderboardUserMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public ForeignUserInfoMessage userInfo;
        [ProtoMember(2)]
        public int points;
        [ProtoMember(3)]
        public int lifetimePoints;
    }
}
