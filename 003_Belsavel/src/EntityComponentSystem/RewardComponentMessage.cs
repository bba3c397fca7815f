using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.EntityComponentSystem
{
	[Serializable]
	[ProtoContract]
	public class RewardComponentMessage : ProtobufMessage
	{
	}
}
