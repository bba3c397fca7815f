/*
 * Protobuf message holding a set of currency amounts and a requireAll flag; the convenience
 * constructor builds a group with exactly one amount.
 */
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

        public GameCurrencyAmountGroupMessage() {}

        /// <summary>
        /// For example, (5, 100) gives one amount with currencyId 5 and amount 100, and requireAll
        /// false.
        /// </summary>
        public GameCurrencyAmountGroupMessage(int currencyId, long amount, bool requireAll = false) : this()
        {
            currencyAmounts = new GameCurrencyAmountMessage[] { new GameCurrencyAmountMessage(currencyId, amount) };
            this.requireAll = requireAll;
        }
    }
}
