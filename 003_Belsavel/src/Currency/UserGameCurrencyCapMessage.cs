/*
 * Protobuf pair of a currency id and its cap amount as a long; the empty constructor serves
 * deserialization, and the other constructor sets both fields.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Currency
{
    [Serializable]
    [ProtoContract]
    public class UserGameCurrencyCapMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int currencyId;
        [ProtoMember(2)]
        public long capAmount;

        public UserGameCurrencyCapMessage() {}

        public UserGameCurrencyCapMessage(int currencyId, long capAmount) : this()
        {
            this.currencyId = currencyId;
            this.capAmount = capAmount;
        }
    }
}
