/*
 * Protobuf-serializable data for narrative content around levels: NarrativesMessage maps int keys
 * to MetaNarrativeLevelMessage entries. Each entry holds two MetaNarrativeMessage records, one for
 * before the level and one for after. Each record carries text plus string fields for the
 * background, foreground and side images.
 */
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.UI;
using Belsavel.Game;
using Belsavel.Game.UI;

namespace Belsavel.Game
{
    [System.Serializable]
    [ProtoBuf.ProtoContract]
    public class MetaNarrativeLevelMessage : ProtobufMessage
    {
        /// <summary>
        /// The ProtoMember numbers are the field tags on the wire, so changing or reusing one
        /// breaks reading data written under the old numbering.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public MetaNarrativeMessage beforeLevel;

        [ProtoBuf.ProtoMember(2)]
        public MetaNarrativeMessage afterLevel;

    }

    [System.Serializable]
    [ProtoBuf.ProtoContract]
    public class MetaNarrativeMessage : ProtobufMessage
    {
        [ProtoBuf.ProtoMember(1)]
        public int id;

        [ProtoBuf.ProtoMember(2)]
        public int levelId;

        [ProtoBuf.ProtoMember(3)]
        public string text;

        [ProtoBuf.ProtoMember(4)]
        public string narrativeBackground;

        [ProtoBuf.ProtoMember(5)]
        public string narrativeForegroundLeft;

        [ProtoBuf.ProtoMember(6)]
        public string narrativeForegroundRight;

        [ProtoBuf.ProtoMember(7)]
        public string babyLeft;

        [ProtoBuf.ProtoMember(8)]
        public string babyRight;
    }
}

namespace Belsavel.Game
{
    /// <summary>
    /// It adds no members and only fixes the dictionary's key and value types.
    /// </summary>
    [System.Serializable]
    [ProtoContractTemplate]
    public class NarrativesMessage : ProtobufDictionary<int, MetaNarrativeLevelMessage>
    {
    }
}
