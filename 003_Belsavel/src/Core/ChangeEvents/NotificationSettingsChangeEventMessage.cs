/*
 * Change event carrying the notification settings as one nested message after the shared header.
 */
using System;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class NotificationSettingsChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        public NotificationSettingsChangeEventMessage() { ChangeEventMessage = new ChangeEventMessage(); }

        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        /// <summary>
        /// Nested message that the constructor does not create; it stays null until assigned or
        /// deserialized.
        /// </summary>
        [ProtoMember(2)]
        public NotificationSettingsMessage settingsMessage;
    }
}
