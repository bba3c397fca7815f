/*
 * Declares a sound settings message with separate music and effects flags. A flag with no value in
 * the data reads as false.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.GameContext
{
    [Serializable]
    [ProtoContract]
    public class SoundSettingsMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public bool isMusicSoundEnabled;
        [ProtoMember(2)]
        public bool isEffectsSoundEnabled;
    }
}
