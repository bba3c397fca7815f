using System;
using Belsavel.Core.Protobuf;
using Belsavel.Items;
using ProtoBuf;

namespace Belsavel.CurrencyShop
{
    [Serializable]
    [ProtoContract]
    public class GrantsItemForIapMessage : ProtobufDictionary<string, ItemQuantityListMessage>
    {
    }
}
