/*
 * Maps an integer key to a reward sequence; the config's sequences field uses this type.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.RewardedVideoAds
{
    [Serializable]
    [ProtoContractTemplate]
    public class RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage : ProtobufDictionary<int, RewardedVideoAdsRewardSequenceMessage>
    {
    }
}
