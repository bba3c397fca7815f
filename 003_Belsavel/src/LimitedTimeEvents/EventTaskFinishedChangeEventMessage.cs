/*
 * Change event for a finished task of an event: the event id and task index are fields 2 and 3,
 * and the constructor creates the required change-event header, so a new instance already has one.
 */
using System;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents
{
    [Serializable]
    [ProtoContract]
    public class EventTaskFinishedChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        public EventTaskFinishedChangeEventMessage() { ChangeEventMessage = new ChangeEventMessage(); }

        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        [ProtoMember(2)]
        public int eventId;
        [ProtoMember(3)]
        public int taskIndex;
    }
}
