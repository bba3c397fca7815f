/*
 * A protobuf list of GateProgressMessage entries, serialized as one message.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Gate
{
	[Serializable]
	[ProtoContractTemplate]
	public class GateProgressListMessage : ProtobufList<GateProgressMessage>
	{
	}
}
