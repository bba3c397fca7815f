/*
 * Change event reporting that an event's state finished, holding the event id and state as
 * protobuf fields 2 and 3. Both constructors create the required change-event header; the
 * two-argument one runs the default constructor first, then sets both fields.
 */
using System;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents
{
    [Serializable]
    [ProtoContract]
    public class EventStateFinishedChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        [ProtoMember(2)]
        public int eventId;
        [ProtoMember(3)]
        public int eventState;

        public EventStateFinishedChangeEventMessage() { ChangeEventMessage = new ChangeEventMessage(); }

        public EventStateFinishedChangeEventMessage(int eventId, int eventState) : this()
        {
            this.eventId = eventId;
            this.eventState = eventState;
        }
    }
}
