using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Puzzle
{
	[Serializable]
	[ProtoContractTemplate]
	public class LevelResourceAmountListMessage : ProtobufList<LevelResourceAmountMessage>
	{
	}
}
