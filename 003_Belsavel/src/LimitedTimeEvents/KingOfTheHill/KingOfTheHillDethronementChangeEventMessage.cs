/*
 * Change event for a King of the Hill dethronement; it carries only the required change-event
 * header, which the constructor creates, so a new instance already has one.
 */
using System;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
    [Serializable]
    [ProtoContract]
    public class KingOfTheHillDethronementChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }

        public KingOfTheHillDethronementChangeEventMessage() { ChangeEventMessage = new ChangeEventMessage(); }
    }
}
