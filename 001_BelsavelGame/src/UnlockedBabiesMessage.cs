/*
 * A protobuf dictionary keyed by int, holding a UserBabyMessage for each key.
 */
using System;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContractTemplate]
	public class UnlockedBabiesMessage : ProtobufDictionary<int, UserBabyMessage>
	{
	}
}
