/*
 * Protobuf dictionary from an integer tier key to the item quantity list given for that tier.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Items;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    [Serializable]
    [ProtoContractTemplate]
    public class GlobalEventRewardTierDictionaryMessage : ProtobufDictionary<int, ItemQuantityListMessage>
    {
    }
}
