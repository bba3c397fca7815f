/*
 * Serializable protobuf dictionary mapping int node ids to untyped node messages.
 */
using System;

namespace Belsavel.DecorationNodes
{
	using Core.Protobuf;
	using ProtoBuf;

	[Serializable]
	[ProtoContractTemplate( true )]
	public class DecorationNodeListMessage : ProtobufDictionary<int, object> {
	}
}
