using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Loot
{
	[Serializable]
	[ProtoContract]
	public class UserLootTrackingListMessage : ProtobufList<UserLootTrackingMessage>
	{
	}
}
