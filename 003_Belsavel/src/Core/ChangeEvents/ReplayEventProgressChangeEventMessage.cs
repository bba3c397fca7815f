using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class ReplayEventProgressChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        /// <summary>
        /// The event run (its id and start time) and the tokens gained, as
        /// ReplayEventProgressDictionary.UpdateEventProgress applies them.
        /// </summary>
        [ProtoMember(2)]
        public int eventId;
        [ProtoMember(3)]
        public long eventStartTime;
        [ProtoMember(4)]
        public int progressGained;

        public ReplayEventProgressChangeEventMessage() { ChangeEventMessage = new ChangeEventMessage(); }
    }
}
