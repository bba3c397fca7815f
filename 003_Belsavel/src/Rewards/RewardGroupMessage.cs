/*
 * A protobuf message that bundles reward entries, each a reward paired with its quantity, together
 * with a group of rewarded game currency amounts.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using ProtoBuf;

namespace Belsavel.Rewards
{
    [Serializable]
    [ProtoContract]
    public class RewardGroupMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public RewardQuantityMessage[] quantities;
        [ProtoMember(2)]
        public GameCurrencyAmountGroupMessage rewardedCurrency;
    }
}
