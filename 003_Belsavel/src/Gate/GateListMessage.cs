using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Gate
{
	[Serializable]
	[ProtoContract]
	public class GateListMessage : ProtobufList<GateMessage>
	{
	}
}
