/*
 * Gives the list of QuestMessage entries a concrete class of its own; it adds no members.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.GameContext
{
    [Serializable]
    [ProtoContractTemplate]
    public class QuestListMessage : ProtobufList<QuestMessage>
    {
    }
}
