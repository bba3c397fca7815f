/*
 * One weighted choice within a node type: a node id and its unsigned selection weight.
 */
using System;

namespace Belsavel.DecorationNodes
{
	using Core.Protobuf;
	using ProtoBuf;

	[Serializable]
	[ProtoContract]
	public class DecorationNodeTypeEntryMessage : ProtobufMessage {
		[ProtoMember( 1 )]
		public int nodeId;

		[ProtoMember( 2 )]
		public uint weight;
	}
}
