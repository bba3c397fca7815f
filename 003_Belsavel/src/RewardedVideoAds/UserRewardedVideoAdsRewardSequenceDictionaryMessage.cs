using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.RewardedVideoAds
{
    [Serializable]
    [ProtoContract]
    public class UserRewardedVideoAdsRewardSequenceDictionaryMessage : ProtobufDictionary<int, UserRewardedVideoAdsRewardSequenceDataMessage>
    {
    }
}
