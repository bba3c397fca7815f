/*
 * The same three reward tables as the first rewards message, for thresholds, the user leaderboard
 * and the team leaderboard, but with each tier mapped to a reward group.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    [Serializable]
    [ProtoContract]
    public class GlobalEventRewardsV2Message : ProtobufMessage
    {
        [ProtoMember(1)]
        public GlobalEventRewardTierV2DictionaryMessage thresholdRewards;
        [ProtoMember(2)]
        public GlobalEventRewardTierV2DictionaryMessage leaderboardRewards;
        [ProtoMember(3)]
        public GlobalEventRewardTierV2DictionaryMessage teamLeaderboardRewards;
    }
}
