using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Puzzle.DisplayNotice
{
	[Serializable]
	[ProtoContract]
	public class ReplayEventNoticeMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int rank;
		[ProtoMember(2)]
		public PuzzleItemRewardListMessage rewards;
		[ProtoMember(3)]
		public int league;
	}
}
