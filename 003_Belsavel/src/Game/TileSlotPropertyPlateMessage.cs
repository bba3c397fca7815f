/*
 * A protobuf message holding one count as field 1, with a copy constructor that takes the count
 * from another message.
 */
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

        public TileSlotPropertyPlateMessage() {}

        public TileSlotPropertyPlateMessage(TileSlotPropertyPlateMessage other) : this()
        {
            count = other.count;
        }
    }
}
