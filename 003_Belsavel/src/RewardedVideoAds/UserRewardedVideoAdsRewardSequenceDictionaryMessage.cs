/*
 * Maps an integer key to a user's progress data for one reward sequence.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.RewardedVideoAds
{
    [Serializable]
    [ProtoContractTemplate]
    public class UserRewardedVideoAdsRewardSequenceDictionaryMessage : ProtobufDictionary<int, UserRewardedVideoAdsRewardSequenceDataMessage>
    {
    }
}
