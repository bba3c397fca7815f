/*
 * Protobuf dictionary from string keys to item quantity lists, with all behaviour inherited from
 * ProtobufDictionary.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Items;
using ProtoBuf;

namespace Belsavel.CurrencyShop
{
    [Serializable]
    [ProtoContractTemplate]
    public class GrantsItemForIapMessage : ProtobufDictionary<string, ItemQuantityListMessage>
    {
    }
}
