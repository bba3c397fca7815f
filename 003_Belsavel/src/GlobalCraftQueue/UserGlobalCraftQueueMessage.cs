/*
 * Serializable per-user state of one craft queue. It holds the queue id, the number of unlocked
 * slots, a start time, and the ordered craft states in its slots.
 */
namespace Belsavel.GlobalCraftQueue {
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;

	
	[Serializable]
	[ProtoContract]
	public class UserGlobalCraftQueueMessage : ProtobufMessage {
		[ProtoMember(1)] public int craftQueueId;
		[ProtoMember(2)] public int unlockedSlots;
		
		/// <summary>
		/// May be null. Read it through queueCrafts, which creates the list on first access.
		/// </summary>
		[ProtoMember(3)]internal List<UserGlobalCraftStateMessage> _queueCrafts;
		[ProtoMember(4)] public long startTime;
		
		public UserGlobalCraftQueueMessage() {
		}
		
		public UserGlobalCraftQueueMessage(int craftQueueId) {
			this.craftQueueId = craftQueueId;
		}
		
		public List<UserGlobalCraftStateMessage> queueCrafts {
			get {
				if(_queueCrafts == null) {
					_queueCrafts = new List<UserGlobalCraftStateMessage>();
				}
				return _queueCrafts;
			}
			set {
				_queueCrafts = value;
			}
		}
		/// <summary>
		/// Returns null for any index outside 0..Count-1 instead of throwing. With two crafts, both
		/// 2 and -1 give null.
		/// </summary>
		public UserGlobalCraftStateMessage CraftStateAtIndex(int slotIndex) {
			if(slotIndex >= this.queueCrafts.Count || slotIndex < 0) {
				return null;
			}
			return queueCrafts[slotIndex];
		}

		/// <summary>
		/// Same list as queueCrafts, so it is never null.
		/// </summary>
		public List<UserGlobalCraftStateMessage> QueuedCrafts { get { return queueCrafts; } }
 	}
}
