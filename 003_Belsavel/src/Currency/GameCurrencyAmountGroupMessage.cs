using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Currency
{
    [Serializable]
    [ProtoContract]
    public class GameCurrencyAmountGroupMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public GameCurrencyAmountMessage[] currencyAmounts;
        [ProtoMember(2)]
        public bool requireAll;
    }
}
