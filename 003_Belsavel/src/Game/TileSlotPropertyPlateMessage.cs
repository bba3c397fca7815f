using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Game
{
    [Serializable]
    [ProtoContract]
    public class TileSlotPropertyPlateMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int count;
    }
}
