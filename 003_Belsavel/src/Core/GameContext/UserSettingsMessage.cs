/*
 * Declares user settings: nested sound and notification settings messages and a multi-device flag.
 * UserInfoMessage carries it under tag 15.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.GameContext
{
    [Serializable]
    [ProtoContract]
    public class UserSettingsMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public SoundSettingsMessage soundSettings;
        [ProtoMember(2)]
        public bool isMultiDeviceEnabled;
        [ProtoMember(3)]
        public NotificationSettingsMessage notificationSettings;
    }
}
