/*
 * One item reward as a protobuf message: which item, and how many of it.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Puzzle
{
	[Serializable]
	[ProtoContract]
	public class PuzzleItemRewardMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int itemId;
		[ProtoMember(2)]
		public int itemQuantity;
	}
}
