using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.RewardedVideoAds
{
    [Serializable]
    [ProtoContract]
    public class RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage : ProtobufDictionary<int, RewardedVideoAdsRewardSequenceMessage>
    {
    }
}
