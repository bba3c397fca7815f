/*
 * Protobuf contract that declares no fields of its own beyond what ProtobufMessage supplies.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.DecorationNodes
{
	[Serializable]
	[ProtoContract]
	public class UserDefinedNodesMessage : ProtobufMessage
	{
	}
}
