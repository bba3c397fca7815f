/*
 * Change event that ties a ticket to an order board slot. It carries an int slot id and the string
 * ticket id, which matches the string id of SingleOrderTicketMessage, next to a fresh
 * ChangeEventMessage as field 1.
 */
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.OrderBoard.ChangeEvents
{
	[ProtoContract()]
	[System.SerializableAttribute()]
	public class OrderBoardAddSlotChangeEventMessage : ProtobufMessage, IChangeEvent, ISerializableByteArray
	{
		/// <summary>
		/// protobuf-net uses this constructor; ChangeEventMessage stays null unless the stream
		/// supplies field 1.
		/// </summary>
		public OrderBoardAddSlotChangeEventMessage() {}

		public OrderBoardAddSlotChangeEventMessage(int slotId, string ticketId)
		{
			ChangeEventMessage = new ChangeEventMessage();			
			this.slotId = slotId;
			this.ticketId = ticketId;
		}

		[ProtoMember(1, IsRequired = true, Name="changeEventMessage", DataFormat = DataFormat.Default)]
		public Belsavel.Core.ChangeEvents.ChangeEventMessage ChangeEventMessage
		{
		  get;internal set;
		}
				
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int slotId = 0;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="ticketId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ticketId;
				
	}
}
