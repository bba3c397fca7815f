/*
 * A tile as a protobuf message that holds only its type number.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Puzzle
{
	[Serializable]
	[ProtoContract]
	public class TileMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int type;
	}
}
