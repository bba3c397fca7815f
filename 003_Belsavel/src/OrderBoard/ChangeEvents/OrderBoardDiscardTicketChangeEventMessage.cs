/*
 * Change event for discarding the ticket in a slot. It records the slot and the ticket id that
 * takes its place, beside a fresh ChangeEventMessage as field 1.
 */
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.OrderBoard.ChangeEvents
{
	[ProtoContract()]
	[System.SerializableAttribute()]
	public class OrderBoardDiscardTicketChangeEventMessage : ProtobufMessage, IChangeEvent, ISerializableByteArray
	{
		/// <summary>
		/// Left for protobuf-net; ChangeEventMessage is null until deserialization sets it.
		/// </summary>
		public OrderBoardDiscardTicketChangeEventMessage() {}

		public OrderBoardDiscardTicketChangeEventMessage(int slotId, string nextTicketId)
		{
			ChangeEventMessage = new ChangeEventMessage();			
			this.slotId = slotId;
			this.nextTicketId = nextTicketId;
		}

		[ProtoMember(1, IsRequired = true, Name="changeEventMessage", DataFormat = DataFormat.Default)]
		public Belsavel.Core.ChangeEvents.ChangeEventMessage ChangeEventMessage
		{
		  get;internal set;
		}
				
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int slotId = 0;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="nextTicketId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string nextTicketId;
				
	}
}
