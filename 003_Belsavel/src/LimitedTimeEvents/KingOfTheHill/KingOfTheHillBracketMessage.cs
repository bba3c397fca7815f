/*
 * One King of the Hill bracket: a 64-bit id, its promotion event, the current king and recent
 * kings, the enthronement time, reward lists for enthronement and dethronement, integer
 * dethronement intervals and leaderboard rewards keyed by an integer. The two repeated fields are
 * plain lists rather than list message types.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using Belsavel.Puzzle;
using Belsavel.Social;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
    [Serializable]
    [ProtoContract]
    public class KingOfTheHillBracketMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public long id;
        [ProtoMember(2)]
        public int promotionEventId;
        [ProtoMember(3)]
        public ForeignUserInfoMessage currentKingUserInfo;
        [ProtoMember(4)]
        public List<ForeignUserInfoMessage> recentKingUserInfos;
        [ProtoMember(5)]
        public long enthronementTime;
        [ProtoMember(6)]
        public PuzzleItemRewardListMessage enthronementRewards;
        [ProtoMember(7)]
        public PuzzleItemRewardListMessage dethronementRewards;
        [ProtoMember(8)]
        public List<int> dethronementIntervals;
        [ProtoMember(9)]
        public KingOfTheHillLeaderboardRewardDictionaryMessage leaderboardRewards;
    }
}
