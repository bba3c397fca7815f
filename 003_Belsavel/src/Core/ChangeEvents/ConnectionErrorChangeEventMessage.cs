/*
 * Protobuf message carrying a connection-error payload string next to the shared header.
 */
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    public class ConnectionErrorChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        /// <summary>
        /// Unlike most messages, both constructors create a header, so a default instance is never
        /// headerless.
        /// </summary>
        public ConnectionErrorChangeEventMessage() { ChangeEventMessage = new ChangeEventMessage(); }
        public ConnectionErrorChangeEventMessage(string payload) { ChangeEventMessage = new ChangeEventMessage(); this.payload = payload; }

        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; internal set; }

        [ProtoMember(2)]
        public string payload;
    }
}
