/*
 * A board slot at x, y. The tile is serialized together with its runtime type, so a subclass of
 * the tile message keeps its type when read back.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Puzzle
{
	[Serializable]
	[ProtoContract]
	public class TileSlotMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int x;
		[ProtoMember(2)]
		public int y;
		[ProtoMember(3, DynamicType = true)]
		public object tile;
	}
}
