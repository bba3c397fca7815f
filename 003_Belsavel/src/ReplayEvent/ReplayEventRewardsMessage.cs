/*
 * Joins a replay event's token rewards, one tier dictionary, with its leaderboard rewards, a tier
 * dictionary per integer key.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.ReplayEvent
{
    [Serializable]
    [ProtoContract]
    public class ReplayEventRewardsMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public ReplayEventRewardTierDictionaryMessage tokenRewardsMessage;
        [ProtoMember(2)]
        public ReplayEventLeaderboardRewardsMessage leaderboardRewardsMessage;
    }
}
