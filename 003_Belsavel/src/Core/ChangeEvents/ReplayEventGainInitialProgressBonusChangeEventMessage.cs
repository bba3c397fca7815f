/*
 * Change event granting a replay event's initial progress bonus: the event id, its start time and
 * the bonus amount follow the shared header.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class ReplayEventGainInitialProgressBonusChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        [ProtoMember(2)]
        public int eventId;
        /// <summary>
        /// startTime is a 32-bit int here, whereas ReplayEventProgressChangeEventMessage keeps its
        /// event start time as a long.
        /// </summary>
        [ProtoMember(3)]
        public int startTime;
        [ProtoMember(4)]
        public int bonusAmount;

        public ReplayEventGainInitialProgressBonusChangeEventMessage() { ChangeEventMessage = new ChangeEventMessage(); }
    }
}
