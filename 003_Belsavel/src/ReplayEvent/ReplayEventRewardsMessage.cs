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
        public ReplayEventLeaderboardRewardsMessage leaderboardRewardsMessage;
        [ProtoMember(2)]
        public object /*H2B-UNRESOLVED*/ tokenRewardsMessage;
    }
}
