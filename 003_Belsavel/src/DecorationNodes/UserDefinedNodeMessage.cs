/*
 * Protobuf message that carries one node id, written as field 1.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.DecorationNodes
{
	[Serializable]
	[ProtoContract]
	public class UserDefinedNodeMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int nodeId;
	}
}
