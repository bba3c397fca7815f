using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents
{
    /// <summary>
    /// Per-user progress for one event, matched by eventId; the last-seen time is a 32-bit int.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class LimitedTimeEventProgressMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int eventId;
        [ProtoMember(2)]
        public int currentTaskId;
        [ProtoMember(3)]
        public int eventDialogSeenFlag;
        [ProtoMember(4)]
        public int lastEventDialogSeenTime;
    }
}
