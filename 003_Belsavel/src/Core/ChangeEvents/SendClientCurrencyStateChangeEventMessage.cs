/*
 * Change event that sends the client's currency state: a list of currency amounts plus legacy
 * currencies wrapped as an int-to-int dictionary message.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class SendClientCurrencyStateChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        [ProtoMember(2)]
        public List<GameCurrencyAmountMessage> currencyAmounts;
        [ProtoMember(3)]
        public IntToIntDictionaryMessage legacyCurrencies;

        /// <summary>
        /// Leaves the header and both fields null; deserialization or the other constructor fills
        /// them.
        /// </summary>
        public SendClientCurrencyStateChangeEventMessage() {}

        /// <summary>
        /// The list is stored by reference, but legacyCurrencies is copied into a new dictionary,
        /// so later edits to the caller's dictionary do not reach the message; a null dictionary
        /// throws ArgumentNullException.
        /// </summary>
        public SendClientCurrencyStateChangeEventMessage(List<GameCurrencyAmountMessage> currencyAmounts, Dictionary<int, int> legacyCurrencies) : this()
        {
            ChangeEventMessage = new ChangeEventMessage();
            this.currencyAmounts = currencyAmounts;
            this.legacyCurrencies = new IntToIntDictionaryMessage { data = new Dictionary<int, int>(legacyCurrencies) };
        }
    }
}
