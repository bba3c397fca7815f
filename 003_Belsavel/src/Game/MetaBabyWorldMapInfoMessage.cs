using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Game
{
    /// <summary>
    /// Meta message for baby's world map display properties
    /// </summary>
    [System.Serializable]
    [ProtoContract]
    public class MetaBabyWorldMapInfoMessage : ProtobufMessage
    {
        // Whether to flip horizontally on display
        [ProtoMember(1)]
        public bool horizontalFlip;

        // Texture to display when locked
        [ProtoMember(2)]
        public string lockTexture;

        // Unlocking particle effect
        [ProtoMember(3)]
        public string unlockParticle;
    }
}
