/*
 * Protobuf dictionary mapping a node type name to that type's weighted entries.
 */
using System;

namespace Belsavel.DecorationNodes
{
	using Core.Protobuf;
	using ProtoBuf;

	[Serializable]
	[ProtoContractTemplate]
	public class DecorationNodeTypeListMessage : ProtobufDictionary<string, DecorationNodeTypeMessage> {
	}
}
