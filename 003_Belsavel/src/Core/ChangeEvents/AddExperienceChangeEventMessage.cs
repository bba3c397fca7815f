/*
 * Records an experience gain as a change event. The constructor creates the ChangeEventMessage
 * envelope up front because the controller writes the event's version into it when queuing.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class AddExperienceChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        public AddExperienceChangeEventMessage() { ChangeEventMessage = new ChangeEventMessage(); }

        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        [ProtoMember(2)]
        public int experience;
    }
}
