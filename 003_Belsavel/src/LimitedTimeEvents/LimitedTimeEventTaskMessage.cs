using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents
{
    /// <summary>
    /// One event task: an id and a numeric task type, tags 1 and 2.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class LimitedTimeEventTaskMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int taskId;
        [ProtoMember(2)]
        public int taskType;
    }
}
