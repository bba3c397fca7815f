/*
 * Gives the map from int keys to QuestMessage values a concrete class of its own; it adds no
 * members.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.GameContext
{
    [Serializable]
    [ProtoContractTemplate]
    public class QuestDictionaryMessage : ProtobufDictionary<int, QuestMessage>
    {
    }
}
