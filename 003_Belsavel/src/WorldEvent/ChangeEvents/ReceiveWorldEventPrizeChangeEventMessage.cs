/*
 * Change event describing a world event prize. It records the event, the reward, a threshold, a
 * user count, and whether the prize is a community one. As with purchases, only the full
 * constructor creates the ChangeEventMessage.
 */
using System;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.WorldEvent.ChangeEvents
{
	[Serializable]
	[ProtoContract]
	public class ReceiveWorldEventPrizeChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		/// <summary>
		/// Marked required, so serialization always writes field 1.
		/// </summary>
		[ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
		public ChangeEventMessage ChangeEventMessage { get; set; }
		[ProtoMember(2)]
		public int worldEventId;
		[ProtoMember(3)]
		public WorldEventItemRewardMessage itemReward;
		[ProtoMember(4)]
		public int threshold;
		[ProtoMember(5)]
		public int userCount;
		[ProtoMember(6)]
		public bool forCommunity;

		public ReceiveWorldEventPrizeChangeEventMessage() {}

		/// <summary>
		/// The reward message is stored as passed, without copying, and may be null.
		/// </summary>
		public ReceiveWorldEventPrizeChangeEventMessage(int worldEventId, WorldEventItemRewardMessage itemReward, int threshold, int userCount, bool forCommunity) : this()
		{
		    ChangeEventMessage = new ChangeEventMessage();
		    this.worldEventId = worldEventId;
		    this.itemReward = itemReward;
		    this.threshold = threshold;
		    this.userCount = userCount;
		    this.forCommunity = forCommunity;
		}
	}
}
