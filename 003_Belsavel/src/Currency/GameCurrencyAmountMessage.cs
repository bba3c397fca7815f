/*
 * Protobuf pair of a currency id and a long amount, with an empty constructor for deserialization
 * and one that sets both fields.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Currency
{
    [Serializable]
    [ProtoContract]
    public class GameCurrencyAmountMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int currencyId;
        [ProtoMember(2)]
        public long amount;

        public GameCurrencyAmountMessage() {}

        public GameCurrencyAmountMessage(int currencyId, long amount) : this()
        {
            this.currencyId = currencyId;
            this.amount = amount;
        }
    }
}
