/*
 * Serializable definition of one craft queue: its identity, its category, which crafts it can
 * make, and how its slots grow from initialQueueSlots up to maxQueueSlots at a unlock cost.
 */
namespace Belsavel.GlobalCraftQueue {
	using System;
	using ProtoBuf;
	using Belsavel.Currency;
	using Belsavel.Core.Protobuf;
	
	[Serializable]
	[ProtoContract]
	public class GlobalCraftQueueMessage : ProtobufMessage {
		[ProtoMember(1)]public int id;
		[ProtoMember(2)]public string name;
		[ProtoMember(3)]public int category;
		[ProtoMember(4)]public int subcategory;
		[ProtoMember(5)]public int[] crafts;
		
		[ProtoMember(6)]public int maxQueueSlots;
		[ProtoMember(7)]public int initialQueueSlots;
		[ProtoMember(8)]public CostMessage queueSlotUnlockCost;
		
		public GlobalCraftQueueMessage () {
		}
		
		/// <summary>
		/// Uses a linear search of crafts. Array.IndexOf throws if crafts is null.
		/// </summary>
		public bool CanQueueMakeCraft(int craftId) {
			return Array.IndexOf(crafts,craftId) > -1;
		}
	}
}
