/*
 * The player's standing in a world event for protobuf: a user count and the completed user and
 * community rewards, plus the same for the previous event and that event's id.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.WorldEvent
{
	[Serializable]
	[ProtoContract]
	public class UserWorldEventMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int userCount;
		[ProtoMember(2)]
		public WorldEventItemRewardMessage[] completedUserRewards;
		[ProtoMember(3)]
		public int previousWorldEventId;
		[ProtoMember(4)]
		public int previousUserCount;
		[ProtoMember(5)]
		public WorldEventItemRewardMessage[] previousCompletedUserRewards;
		[ProtoMember(6)]
		public WorldEventItemRewardMessage[] completedCommunityRewards;
		[ProtoMember(7)]
		public WorldEventItemRewardMessage[] previousCompletedCommunityRewards;
	}
}
