/*
 * Protobuf message storing a wall decoration identified by x/z position, item id and orientation.
 */
using ProtoBuf;
using Belsavel.Core.Protobuf;
using Belsavel.CellBoard;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    public class StoreWallDecoChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        /// <summary>
        /// Always creates a header, so deserialized instances start with one before protobuf
        /// replaces it.
        /// </summary>
        public StoreWallDecoChangeEventMessage() 
        {
            ChangeEventMessage = new ChangeEventMessage();
        }

        /// <summary>
        /// Calls the parameterless constructor first so the header exists before the fields are
        /// filled.
        /// </summary>
        public StoreWallDecoChangeEventMessage(int x, int z, int itemId, WallOrientation orientation) : this()
        {
            this.x = x;
            this.z = z;
            this.itemId = itemId;
            this.orientation = orientation;
        }

        [ProtoMember(1, IsRequired=true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }

        [S8ServerDefaultValue(0)]
        [ProtoMember(2)]
        public int x;

        [S8ServerDefaultValue(0)]
        [ProtoMember(3)]
        public int z;

        [S8ServerDefaultValue(0)]
        [ProtoMember(4)]
        public int itemId;

        /// <summary>
        /// No default-value attribute, unlike the coordinate and item fields.
        /// </summary>
        [ProtoMember(5)]
        public WallOrientation orientation;
    }
}
