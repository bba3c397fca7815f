/*
 * Maps an integer key to a reward tier dictionary, one tier dictionary per key.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.ReplayEvent
{
    [Serializable]
    [ProtoContractTemplate]
    public class ReplayEventLeaderboardRewardsMessage : ProtobufDictionary<int, ReplayEventRewardTierDictionaryMessage>
    {
    }
}
