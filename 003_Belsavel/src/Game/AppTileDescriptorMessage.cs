/*
 * Describes one tile for serialization as four integers: a special-tile flag, a tile type, and a
 * current and maximum obstacle value.
 */
using System;

namespace Belsavel.Game {
    using ProtoBuf;
    using Belsavel.Core;
    using Belsavel.Core.Protobuf;

    [ProtoContract, Serializable]
    public class AppTileDescriptorMessage : ProtobufMessage {
        [ProtoMember(1)]
        public int specialTileFlag;

        [ProtoMember(2)]
        public int tileType;

        [ProtoMember(3)]
        public int obstacleValue;

        [ProtoMember(4)]
        public int maxObstacleValue;

        public AppTileDescriptorMessage() { }
    }
}
