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
        public object /*H2B-UNRESOLVED*/ teamLeaderboardRewards;
        [ProtoMember(2)]
        public object /*H2B-UNRESOLVED*/ leaderboardRewards;
        [ProtoMember(3)]
        public object /*H2B-UNRESOLVED*/ thresholdRewards;
    }
}
