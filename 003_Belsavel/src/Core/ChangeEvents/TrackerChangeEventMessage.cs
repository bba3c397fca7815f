/*
 * Protobuf message carrying one key/value string pair next to the shared header.
 */
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    public class TrackerChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        /// <summary>
        /// Creates the header even for deserialization, so an instance is never headerless.
        /// </summary>
        public TrackerChangeEventMessage() { ChangeEventMessage = new ChangeEventMessage(); }

        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; internal set; }

        [ProtoMember(2)]
        public string key;

        [ProtoMember(3)]
        public string value;
    }
}
