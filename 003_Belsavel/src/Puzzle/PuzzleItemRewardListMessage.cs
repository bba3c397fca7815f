using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Puzzle
{
	[Serializable]
	[ProtoContract]
	public class PuzzleItemRewardListMessage : ProtobufList<PuzzleItemRewardMessage>
	{
	}
}
