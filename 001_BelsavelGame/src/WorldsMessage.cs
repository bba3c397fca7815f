using System;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	/// Holds the Worlds by id
	[Serializable]
	[ProtoContractTemplate]
	public class WorldsMessage : ProtobufDictionary<int, MetaWorldMessage>
	{
	}
}
