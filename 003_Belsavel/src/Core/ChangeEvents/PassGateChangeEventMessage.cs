/*
 * Change event for passing a gate: a source id, a favor cost and gate pass options follow the
 * shared header.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Gate;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class PassGateChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        [ProtoMember(2)]
        public int sourceId;
        [ProtoMember(3)]
        public int favorCost;
        [ProtoMember(4)]
        public GatePassOptionsMessage optionsMessage;

        /// <summary>
        /// Leaves the header null; only deserialization or the three-argument constructor fills it.
        /// </summary>
        public PassGateChangeEventMessage() {}

        /// <summary>
        /// The chained constructor does nothing, so this one creates the header itself and then
        /// stores the arguments; optionsMessage is kept by reference.
        /// </summary>
        public PassGateChangeEventMessage(int sourceId, int favorCost, GatePassOptionsMessage optionsMessage) : this()
        {
            ChangeEventMessage = new ChangeEventMessage();
            this.sourceId = sourceId;
            this.favorCost = favorCost;
            this.optionsMessage = optionsMessage;
        }
    }
}
