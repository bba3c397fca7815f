/*
 * Change event for reaching a gate, identified by sourceId after the shared header.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class ReachGateChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        [ProtoMember(2)]
        public int sourceId;

        /// <summary>
        /// Leaves the header null until deserialization or the sourceId constructor sets it.
        /// </summary>
        public ReachGateChangeEventMessage() {}

        /// <summary>
        /// Creates the header itself because the chained constructor does not.
        /// </summary>
        public ReachGateChangeEventMessage(int sourceId) : this()
        {
            ChangeEventMessage = new ChangeEventMessage();
            this.sourceId = sourceId;
        }
    }
}
