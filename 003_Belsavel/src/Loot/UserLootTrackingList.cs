/*
 * Stores per-user loot tracking: a protobuf dictionary keyed by drop id whose values hold a drop
 * id and a roll count, plus a GameContextModel wrapper that reads and writes that dictionary
 * through Data.data.
 */
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Loot
{
	[ProtoContractTemplate()]
	[System.Serializable]
	public class UserLootTrackingDictionaryMessage : ProtobufDictionary<int, UserLootTrackingMessage>
	{
		public UserLootTrackingDictionaryMessage() {}
	}

	[ProtoContract]
	[System.Serializable]
	public class UserLootTrackingMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int dropId;
		[ProtoMember(2)]
		public int numRolled;

		public UserLootTrackingMessage() {}
		public UserLootTrackingMessage(int dropId, int numRolled)
		{
			this.dropId = dropId;
			this.numRolled = numRolled;
		}
	}

	[ProtoContract]
	[System.Serializable]
	public class UserLootTrackingList : GameContextModel<UserLootTrackingDictionaryMessage, UserLootTrackingList>
	{
		public UserLootTrackingList() : base(){}

		public UserLootTrackingMessage this[int dropId]
		{
			get
			{
				return Data.data[dropId];
			}
		}

		public bool ContainsDropId(int dropId)
		{
			return Data.data.ContainsKey(dropId);
		}

		public UserLootTrackingMessage LoadByDropId(int dropId)
		{
			// The key is checked first, so an unknown drop id returns null instead of going
			// through the indexer.
			if(!Data.data.ContainsKey(dropId))
				return null;

			return this[dropId];
		}

		public void UpdateOrAddUserLootTracking(UserLootTrackingMessage userLootTrackingMessage)
		{
			// The entry is keyed by the message's own dropId, so a second message for the same
			// drop replaces the first.
			Data.data[userLootTrackingMessage.dropId] = userLootTrackingMessage;
		}

		public ICollection UserLootTracking
		{
			get { return Data.data.Values; }
		}
	}
}
