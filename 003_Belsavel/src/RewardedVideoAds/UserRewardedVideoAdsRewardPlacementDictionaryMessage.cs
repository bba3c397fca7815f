/*
 * Maps an integer key to a user's data for one placement; the user views message uses it.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.RewardedVideoAds
{
    [Serializable]
    [ProtoContractTemplate]
    public class UserRewardedVideoAdsRewardPlacementDictionaryMessage : ProtobufDictionary<int, UserRewardedVideoAdsRewardPlacementDataMessage>
    {
    }
}
