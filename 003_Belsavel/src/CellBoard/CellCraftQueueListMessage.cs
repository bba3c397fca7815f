/*
 * Protobuf-serializable list of craft queue definitions, one CellCraftQueueMessage per entry.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.CellBoard
{
    [Serializable]
    [ProtoContractTemplate]
    public class CellCraftQueueListMessage : ProtobufList<CellCraftQueueMessage>
    {
    }
}
