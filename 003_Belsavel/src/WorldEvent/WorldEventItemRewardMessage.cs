using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.WorldEvent
{
	[Serializable]
	[ProtoContract]
	public class WorldEventItemRewardMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int itemId;
		[ProtoMember(2)]
		public int itemQuantity;
		[ProtoMember(3)]
		public bool isUnlock;
	}
}
