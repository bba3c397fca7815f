/*
 * Declares a notification settings message with one flag, under tag 1, covering all local
 * notifications.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.GameContext
{
    [Serializable]
    [ProtoContract]
    public class NotificationSettingsMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public bool isAllLocalNotificationEnabled;
    }
}
