/*
 * Protobuf dictionary from an integer tier key to a reward group, the V2 form of reward tiers.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Rewards;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    [Serializable]
    [ProtoContractTemplate]
    public class GlobalEventRewardTierV2DictionaryMessage : ProtobufDictionary<int, RewardGroupMessage>
    {
    }
}
