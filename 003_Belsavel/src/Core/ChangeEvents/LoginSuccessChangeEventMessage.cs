/*
 * Change event marking a successful login; it holds only the shared header, so its type alone
 * carries the meaning.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class LoginSuccessChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        /// <summary>
        /// Creates the header, which is the event's only content.
        /// </summary>
        public LoginSuccessChangeEventMessage() { ChangeEventMessage = new ChangeEventMessage(); }

        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
    }
}
