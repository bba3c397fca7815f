/*
 * Change event that holds an exchange record after the shared header: a primary-currency cost, a
 * currency id and an amount gained, tagged 2 to 4.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class GameCurrencyExchangeRateChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        public GameCurrencyExchangeRateChangeEventMessage() { ChangeEventMessage = new ChangeEventMessage(); }

        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        /// <summary>
        /// Both amounts are 64-bit, so values beyond the int range survive the wire.
        /// </summary>
        [ProtoMember(2)]
        public long primaryCurrencyCost;
        [ProtoMember(3)]
        public int currencyId;
        [ProtoMember(4)]
        public long currencyGained;
    }
}
