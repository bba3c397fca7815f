/*
 * Global event rewards in three tier tables, for point thresholds, the user leaderboard and the
 * team leaderboard, each mapping a tier to item quantities.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    [Serializable]
    [ProtoContract]
    public class GlobalEventRewardsMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public GlobalEventRewardTierDictionaryMessage thresholdRewards;
        [ProtoMember(2)]
        public GlobalEventRewardTierDictionaryMessage leaderboardRewards;
        [ProtoMember(3)]
        public GlobalEventRewardTierDictionaryMessage teamLeaderboardRewards;
    }
}
