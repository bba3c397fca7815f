/*
 * Maps an integer key to a placement entry that links a placement to a reward sequence.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.RewardedVideoAds
{
    [Serializable]
    [ProtoContractTemplate]
    public class RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage : ProtobufDictionary<int, RewardedVideoAdsRewardPlacementToSequenceMessage>
    {
    }
}
