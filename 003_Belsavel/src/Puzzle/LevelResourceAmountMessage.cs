using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Puzzle
{
	/// <summary>
	/// The resource amount for one level, tagged with a tuning revision number.
	/// </summary>
	[Serializable]
	[ProtoContract]
	public class LevelResourceAmountMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int levelId;
		[ProtoMember(2)]
		public int resourceAmount;
		[ProtoMember(3)]
		public int tuningRevisionNumber;
	}
}
