using System;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Rewards;
using ProtoBuf;

namespace Belsavel.MysteryBox.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class PlayMysteryBoxChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        [ProtoMember(2)]
        public int mysteryBoxId;
        [ProtoMember(3)]
        public int selectedPayoutId;
        [ProtoMember(4)]
        public bool isFree;
        [ProtoMember(5)]
        public GameCurrencyAmountGroupMessage currencyCostGroupMessage;
        [ProtoMember(6)]
        public RewardGroupMessage rewardGroupMessage;
        [ProtoMember(7)]
        public StringToStringDictionaryMessage additionalLogData;

        /// <summary>
        /// Leaves ChangeEventMessage null; only the three-argument constructor creates the required
        /// header.
        /// </summary>
        public PlayMysteryBoxChangeEventMessage() {}

        public PlayMysteryBoxChangeEventMessage(int mysteryBoxId, int selectedPayoutId, bool isFree) : this()
        {
            // Set here because this() leaves it null. The cost, reward and log-data fields stay
            // unset for the caller to fill.
            ChangeEventMessage = new ChangeEventMessage();
            this.mysteryBoxId = mysteryBoxId;
            this.selectedPayoutId = selectedPayoutId;
            this.isFree = isFree;
        }
    }
}
