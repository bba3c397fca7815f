/*
 * King of the Hill leaderboard reply with three user lists of the same type, a bucketed list, a
 * friends list and a global list, as fields 1 to 3.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
    [Serializable]
    [ProtoContract]
    public class KingOfTheHillLeaderboardMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public KingOfTheHillLeaderboardUserListMessage bucketedList;
        [ProtoMember(2)]
        public KingOfTheHillLeaderboardUserListMessage friendsList;
        [ProtoMember(3)]
        public KingOfTheHillLeaderboardUserListMessage globalList;
    }
}
