using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Game
{
    /// <summary>
    /// Message for the baby display properties, contain motion file, naming, and the display etc.
    /// </summary>
    [System.Serializable]
    [ProtoContract]
    public class MetaBabyPropertiesMessage : ProtobufMessage
    {
        /// <summary>
        /// Protobuf tag numbers 1 to 5 identify these fields in saved data, so renumbering them
        /// stops existing data from reading back correctly.
        /// </summary>
        [ProtoMember(1)]
        public string motionFilePrefix;

        [ProtoMember(2)]
        public string assetType;

        [ProtoMember(3)]
        public string unlockedText;

        [ProtoMember(4)]
        public string acquiredText;

        [ProtoMember(5)]
        public MetaBabyWorldMapInfoMessage worldMapDisplayInfo;
    }
}
