/*
 * Change event for placing a ground tile, carrying the tile id and integer x and z.
 */
using ProtoBuf;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	[ProtoContract]
	public class PlaceGroundTileChangeEventMessage : ProtobufMessage, IChangeEvent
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

		public PlaceGroundTileChangeEventMessage()
			: base()
		{

		}

		public PlaceGroundTileChangeEventMessage(int tileId, UnityEngine.Vector3 position)
			: this()
		{
			this.tileId = tileId;
			// The casts truncate toward zero and drop the y component, so a position of (3.7, 0,
			// -1.2) becomes x 3 and z -1.
			this.x = (int) position.x;
			this.z = (int) position.z;

			this.ChangeEventMessage = new ChangeEventMessage();
		}

		public PlaceGroundTileChangeEventMessage(int tileId, int x, int z)
		{
			this.tileId = tileId;
			this.x = x;
			this.z = z;

			this.ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
