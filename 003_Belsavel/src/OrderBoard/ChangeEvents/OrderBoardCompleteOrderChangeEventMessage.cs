/*
 * Change event for finishing the order in a slot. It carries the slot, the ticket that follows,
 * the loot drops as an int-to-int dictionary and a hash string. The constructor creates the
 * ChangeEventMessage, and the sender then calls Initialize to fill the payload.
 */
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.OrderBoard.ChangeEvents
{
	[ProtoContract()]
	[System.SerializableAttribute()]
	public class OrderBoardCompleteOrderChangeEventMessage : ProtobufMessage, IChangeEvent, ISerializableByteArray
	{
		public OrderBoardCompleteOrderChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		[ProtoMember(1, IsRequired = true, Name="changeEventMessage", DataFormat = DataFormat.Default)]
		public Belsavel.Core.ChangeEvents.ChangeEventMessage ChangeEventMessage
		{
		  get;internal set;
		}
		
		/// <summary>
		/// Replaces the ChangeEventMessage that the constructor built with a new one, then copies
		/// the arguments. The loot dictionary is wrapped in IntToIntDictionaryMessage so it can be
		/// written as field 4.
		/// </summary>
		public void Initialize(int slotId, string nextTicketId, Dictionary<int,int> lootDropIds, string hash)
		{
			ChangeEventMessage = new ChangeEventMessage();			
			this.slotId = slotId;
			this.nextTicketId = nextTicketId;
			this.lootDropIds = new IntToIntDictionaryMessage(lootDropIds);
			this.hash = hash;
		}		
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int slotId = 0;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="nextTicketId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string nextTicketId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="lootDropIds", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public IntToIntDictionaryMessage lootDropIds = null;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="hash", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string hash;
				
	}
}
