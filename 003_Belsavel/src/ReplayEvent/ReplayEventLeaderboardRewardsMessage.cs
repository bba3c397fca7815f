using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.ReplayEvent
{
    [Serializable]
    [ProtoContract]
    public class ReplayEventLeaderboardRewardsMessage : ProtobufDictionary<int, ReplayEventRewardTierDictionaryMessage>
    {
    }
}
