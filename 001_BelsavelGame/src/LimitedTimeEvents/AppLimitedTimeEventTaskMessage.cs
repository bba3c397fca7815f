/*
 * Protobuf record that extends a shared limited-time event task with a world id, a prefab name,
 * integer type codes and two integer arrays. The arrays and other references stay null when
 * absent.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.LimitedTimeEvents;

using ProtoBuf;

namespace Belsavel.Game.LimitedTimeEvents
{
	[ProtoContract(), Serializable()]
	public class AppLimitedTimeEventTaskMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public LimitedTimeEventTaskMessage taskMessage;

		[ProtoMember(2)]
		public int worldId;

		[ProtoMember(3)]
		public string prefabName;

		[ProtoMember(4)]
		public int taskType;
		
		[ProtoMember(5)]
		public int globalEventType;

		[ProtoMember(6)]
		public int globalEventGoalType;

		[ProtoMember(7)]
		public int[] blackListedLevelIds;

		[ProtoMember(8)]
		public int[] pointMultiplierTiers;
	}

}
