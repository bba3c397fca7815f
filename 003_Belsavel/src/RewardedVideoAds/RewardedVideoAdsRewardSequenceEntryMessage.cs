/*
 * One step of a reward sequence: which sequence and index it belongs to, the reward's type, id and
 * quantity, and a currency amount group.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using ProtoBuf;

namespace Belsavel.RewardedVideoAds
{
    [Serializable]
    [ProtoContract]
    public class RewardedVideoAdsRewardSequenceEntryMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int sequenceId;
        [ProtoMember(2)]
        public int sequenceIndex;
        [ProtoMember(3)]
        public string rewardType;
        [ProtoMember(4)]
        public int rewardId;
        [ProtoMember(5)]
        public int quantity;
        [ProtoMember(6)]
        public GameCurrencyAmountGroupMessage currencyRewardGroup;
    }
}
