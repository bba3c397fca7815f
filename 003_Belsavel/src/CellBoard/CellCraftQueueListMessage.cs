using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.CellBoard
{
    [Serializable]
    [ProtoContract]
    public class CellCraftQueueListMessage : ProtobufList<CellCraftQueueMessage>
    {
    }
}
