using System;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Payouts;
using ProtoBuf;

namespace Belsavel.MysteryBox
{
    /// <summary>
    /// Tuning for one mystery box. Free and paid plays use separate payout arrays and
    /// scripted-outcome maps; overallScriptedOutcome is a third map, field 11.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class MysteryBoxDataMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int mysteryBoxId;
        [ProtoMember(2)]
        public int minLevel;
        [ProtoMember(3)]
        public long timeInterval;
        [ProtoMember(4)]
        public int numFreeTrials;
        [ProtoMember(5)]
        public bool supportsPeriodicFreePlay;
        [ProtoMember(6)]
        public GameCurrencyAmountGroupMessage costGroupMessage;
        [ProtoMember(7)]
        public PayoutMessage[] freePayouts;
        [ProtoMember(8)]
        public PayoutMessage[] paidPayouts;
        [ProtoMember(9)]
        public IntToIntDictionaryMessage freeScriptedOutcome;
        [ProtoMember(10)]
        public IntToIntDictionaryMessage paidScriptedOutcome;
        [ProtoMember(11)]
        public IntToIntDictionaryMessage overallScriptedOutcome;
    }
}
