/*
 * Protobuf message carrying an x, z position, an item id and a WallOrientation for a wall
 * decoration. Unlike the cell-based messages, it holds its ChangeEventMessage directly instead of
 * through a CellChangeEventMessage.
 */
using ProtoBuf;
using Belsavel.Core.Protobuf;
using Belsavel.CellBoard;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    public class AddWallDecoChangeEventMessage :
        ProtobufMessage,
        IChangeEvent,
        ISerializableByteArray
    {        
        [ProtoMember(1, IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }

        [S8ServerDefaultValue(default(int))]
        [ProtoMember(2)]
        public int x;

        [S8ServerDefaultValue(default(int))]
        [ProtoMember(3)]
        public int z;

        [S8ServerDefaultValue(default(int))]
        [ProtoMember(4)]
        public int itemId;
        
        [ProtoMember(5)]
        public WallOrientation orientation;

        /// <summary>
        /// Creating the header here means both constructors, including the four-argument one that
        /// chains to this, start with a non-null ChangeEventMessage.
        /// </summary>
        public AddWallDecoChangeEventMessage()
        {
            ChangeEventMessage = new ChangeEventMessage();
        }

        public AddWallDecoChangeEventMessage(int x, int z, int itemId, WallOrientation orientation) : this()
        {
            this.x = x;
            this.z = z;
            this.itemId = itemId;
            this.orientation = orientation;
        }
    }
}
