/*
 * Debug change event that carries a currency amount group and an isCost flag after the shared
 * header; protobuf-net identifies each member on the wire by its tag number.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class DebugCurrencyChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        [ProtoMember(2)]
        public GameCurrencyAmountGroupMessage currencyAmount;
        [ProtoMember(3)]
        public bool isCost;

        /// <summary>
        /// Creates the header here so a new event never starts without one.
        /// </summary>
        public DebugCurrencyChangeEventMessage()
        {
            ChangeEventMessage = new ChangeEventMessage();
        }
    }
}
