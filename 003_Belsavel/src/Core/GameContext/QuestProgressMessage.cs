using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.GameContext
{
    [Serializable]
    [ProtoContract]
    public class QuestProgressMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public object /*H2B-UNRESOLVED*/ GetProgressForTaskIndex;
        [ProtoMember(2)]
        public object /*H2B-UNRESOLVED*/ SetProgressForTaskIndex;
        [ProtoMember(3)]
        public object /*H2B-UNRESOLVED*/ GetCustomTargetForTaskIndex;
        [ProtoMember(4)]
        public object /*H2B-UNRESOLVED*/ skippedTaskIds;
    }
}
