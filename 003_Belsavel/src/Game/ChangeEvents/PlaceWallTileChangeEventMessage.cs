/*
 * Change event for placing a wall tile, carrying a tile id, integer coordinates and a
 * WallOrientation.
 */
using ProtoBuf;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.CellBoard;

namespace Belsavel.Game.ChangeEvents
{
	[ProtoContract]
	public class PlaceWallTileChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		[ProtoMember(1, IsRequired = true)]
		public ChangeEventMessage ChangeEventMessage { get; set; }

		[ProtoMember(2)]
		public int tileId;

		[ProtoMember(3)]
		[S8ServerDefaultValue(0)]
		public int x;

		[ProtoMember(4)]
		[S8ServerDefaultValue(0)]
		public int z;

		[ProtoMember(5)]
		public WallOrientation orientation;

		public PlaceWallTileChangeEventMessage()
			: base()
		{ }

		public PlaceWallTileChangeEventMessage(int tileId, UnityEngine.Vector3 position, WallOrientation orientation)
			: this()
		{
			this.tileId = tileId;
			// The axes are swapped, with the position's z stored in x and its x stored in z, each
			// truncated toward zero, so (2.9, 0, 5.1) gives x 5 and z 2.
			this.x = (int) position.z;
			this.z = (int) position.x;
			this.orientation = orientation;
			this.ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
