using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.GameContext
{
    [Serializable]
    [ProtoContract]
    public class QuestCriterionMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public string name;
        [ProtoMember(2)]
        public object /*H2B-UNRESOLVED*/ exactTarget;
        [ProtoMember(3)]
        public object /*H2B-UNRESOLVED*/ category;
    }
}
