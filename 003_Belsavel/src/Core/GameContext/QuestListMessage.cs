using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.GameContext
{
    [Serializable]
    [ProtoContract]
    public class QuestListMessage : ProtobufList<QuestMessage>
    {
    }
}
