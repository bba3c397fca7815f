using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class ReplayEventGainInitialProgressBonusChangeEventMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int startTime;
        [ProtoMember(2)]
        public int eventId;
        [ProtoMember(3)]
        public int bonusAmount;
    }
}
