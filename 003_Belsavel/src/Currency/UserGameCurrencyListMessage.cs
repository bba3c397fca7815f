/*
 * Protobuf list of currency id and amount pairs, using GameCurrencyAmountMessage as its element
 * type.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Currency
{
    [Serializable]
    [ProtoContractTemplate]
    public class UserGameCurrencyListMessage : ProtobufList<GameCurrencyAmountMessage>
    {
    }
}
