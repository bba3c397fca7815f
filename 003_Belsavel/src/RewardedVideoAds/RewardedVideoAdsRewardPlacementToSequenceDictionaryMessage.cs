using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.RewardedVideoAds
{
    [Serializable]
    [ProtoContract]
    public class RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage : ProtobufDictionary<int, RewardedVideoAdsRewardPlacementToSequenceMessage>
    {
    }
}
