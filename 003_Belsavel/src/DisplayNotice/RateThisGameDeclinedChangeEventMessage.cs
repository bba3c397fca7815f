using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.DisplayNotice
{
	[Serializable]
	[ProtoContract]
	public class RateThisGameDeclinedChangeEventMessage : ProtobufMessage
	{
	}
}
