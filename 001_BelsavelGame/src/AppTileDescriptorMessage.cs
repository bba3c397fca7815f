/*
 * Protobuf record of four integer tile settings under numbers 1 to 4. Each starts at zero when it
 * is absent from the decoded data.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
    [Serializable()]
    [ProtoContract()]
    public class AppTileDescriptorMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int specialTileFlag = 0;

        [ProtoMember(2)]
        public int tileType = 0;

        [ProtoMember(3)]
        public int obstacleValue = 0;

        [ProtoMember(4)]
        public int maxObstacleValue = 0;
    }
}
