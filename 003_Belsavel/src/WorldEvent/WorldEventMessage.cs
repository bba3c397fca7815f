/*
 * Describes one world event for protobuf. It holds the id, item and task type, the minimum level
 * and start and end times, thresholds and rewards for players and for the community, a favor
 * schedule, an entry count, and display texts and image names. Fields are numbered 1 to 18 for
 * serialization.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.WorldEvent
{
	[Serializable]
	[ProtoContract]
	public class WorldEventMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int itemId;
		[ProtoMember(3)]
		public int taskType;
		[ProtoMember(4)]
		public int minLevel;
		[ProtoMember(5)]
		public long startTime;
		[ProtoMember(6)]
		public long endAccumulationTime;
		[ProtoMember(7)]
		public int[] userThresholds;
		[ProtoMember(8)]
		public WorldEventItemRewardMessage[] userRewards;
		[ProtoMember(9)]
		public int[] instantCompleteFavorSchedule;
		[ProtoMember(10)]
		public int entryCount;
		[ProtoMember(11)]
		public long endRewardTime;
		[ProtoMember(12)]
		public int[] communityThresholds;
		[ProtoMember(13)]
		public WorldEventItemRewardMessage[] communityRewards;
		[ProtoMember(14)]
		public string eventName;
		[ProtoMember(15)]
		public string worldEventDescriptionText;
		[ProtoMember(16)]
		public string headerImageName;
		[ProtoMember(17)]
		public string backgroundImageName;
		[ProtoMember(18)]
		public string subHeaderText_DEPRECATED;
	}
}
