/*
 * Protobuf message moving a wall decoration from one x/z position and orientation to another. The
 * Setup extension fills all move fields from IntVector2 points; the constructor only creates the
 * header.
 */
using ProtoBuf;
using Belsavel.Core.Protobuf;
using Belsavel.CellBoard;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    public class MoveWallDecoChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        /// <summary>
        /// Always creates a header, so deserialized instances start with one before protobuf
        /// replaces it.
        /// </summary>
        public MoveWallDecoChangeEventMessage() 
        {
            ChangeEventMessage = new ChangeEventMessage();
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
        public int newX;

        [S8ServerDefaultValue(0)]
        [ProtoMember(5)]
        public int newZ;

        [S8ServerDefaultValue(0)]
        [ProtoMember(6)]
        public int itemId;

        /// <summary>
        /// The orientation fields have no default-value attribute, unlike the coordinate and item
        /// fields.
        /// </summary>
        [ProtoMember(7)]
        public WallOrientation orientation;

        [ProtoMember(8)]
        public WallOrientation newOrientation;
    }

    public static class MoveWallDecoChangeEventMessageExtensions
    {
        /// <summary>
        /// Stores each point's y component in the z fields. It does not touch the header, which the
        /// constructor already made.
        /// </summary>
        public static void Setup(this MoveWallDecoChangeEventMessage message, IntVector2 point, IntVector2 newPoint, int itemId, WallOrientation orientation, WallOrientation newOrientation)
        {
            message.x = point.x;
            message.z = point.y;
            message.newX = newPoint.x;
            message.newZ = newPoint.y;
            message.itemId = itemId;
            message.orientation = orientation;
            message.newOrientation = newOrientation;
        }
    }
}
