/*
 * Protobuf record of a currency's favor exchange rate at a level; field 4 holds the rate as a
 * double, next to the int in field 3.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Currency
{
    [Serializable]
    [ProtoContract]
    public class GameCurrencyExchangeRateMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int currencyId;
        [ProtoMember(2)]
        public int level;
        [ProtoMember(3)]
        public int favorExchangeRate_deprecated;
        [ProtoMember(4)]
        public double favorExchangeRate;
    }
}
