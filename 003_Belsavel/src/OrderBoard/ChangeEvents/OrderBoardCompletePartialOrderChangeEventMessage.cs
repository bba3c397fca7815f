/*
 * Change event for partly finishing the order in a slot. It has the same construct-then-Initialize
 * pattern as the full-order event and adds a favorAmount. Because favorAmount takes field 4,
 * lootDropIds and hash move to fields 5 and 6. The two event types therefore use different field
 * numbers for the same data and cannot read each other's bytes.
 */
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using System.Collections.Generic;
using ProtoBuf;

namespace Belsavel.OrderBoard.ChangeEvents
{
	[ProtoContract()]
	[System.SerializableAttribute()]
	public class OrderBoardCompletePartialOrderChangeEventMessage : ProtobufMessage, IChangeEvent, ISerializableByteArray
	{
		public OrderBoardCompletePartialOrderChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		[ProtoMember(1, IsRequired = true, Name="changeEventMessage", DataFormat = DataFormat.Default)]
		public Belsavel.Core.ChangeEvents.ChangeEventMessage ChangeEventMessage
		{
		  get;internal set;
		}
		
		/// <summary>
		/// Unlike the full-order event, this Initialize keeps the ChangeEventMessage made by the
		/// constructor instead of making a new one. Calling it again only overwrites the payload
		/// fields.
		/// </summary>
		public void Initialize(int slotId, string nextTicketId, int favorAmount, Dictionary<int, int> lootDropIds, string hashString)
		{
			this.slotId = slotId;
			this.favorAmount = favorAmount;
			this.nextTicketId = nextTicketId;
			this.lootDropIds = new IntToIntDictionaryMessage(lootDropIds);
			this.hash = hashString;
		}		
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int slotId = 0;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="nextTicketId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string nextTicketId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="favorAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int favorAmount = 0;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="lootDropIds", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public IntToIntDictionaryMessage lootDropIds = null;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="hash", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string hash;
				
	}
}
