using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Gate
{
	[Serializable]
	[ProtoContract]
	public class GateProgressListMessage : ProtobufList<GateProgressMessage>
	{
	}
}
