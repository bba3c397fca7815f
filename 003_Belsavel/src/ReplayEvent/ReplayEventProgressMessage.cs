using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.ReplayEvent
{
    [Serializable]
    [ProtoContract]
    public class ReplayEventProgressMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int currentNumberOfReplayEventTokens;
        [ProtoMember(2)]
        public long eventStartTime;
        [ProtoMember(3)]
        public int eventId;
        [ProtoMember(4)]
        public int userId;
    }
}
