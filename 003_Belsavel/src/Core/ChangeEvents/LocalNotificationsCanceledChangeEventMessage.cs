/*
 * Change event listing canceled local notifications as a string-to-int dictionary message after
 * the shared header.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class LocalNotificationsCanceledChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        public LocalNotificationsCanceledChangeEventMessage() { ChangeEventMessage = new ChangeEventMessage(); }

        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        /// <summary>
        /// Left null by the constructor; protobuf-net omits a null member when serializing.
        /// </summary>
        [ProtoMember(2)]
        public StringToIntDictionaryMessage notifications;
    }
}
