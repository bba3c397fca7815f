/*
 * Change event for cutting an order board slot's cooldown short. It carries the slot id and the
 * favor spent, both as plain varint ints, next to a new ChangeEventMessage.
 */
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.OrderBoard.ChangeEvents
{
	[ProtoContract()]
	[System.SerializableAttribute()]
	public class SpeedUpOrderBoardCooldownChangeEventMessage : ProtobufMessage, IChangeEvent, ISerializableByteArray
	{
		public SpeedUpOrderBoardCooldownChangeEventMessage() {}

		/// <summary>
		/// A negative favorCost is not rejected; with TwosComplement format it is still written, as
		/// a ten-byte varint.
		/// </summary>
		public SpeedUpOrderBoardCooldownChangeEventMessage(int slotId, int favorCost)
		{
			ChangeEventMessage = new ChangeEventMessage();			
			this.slotId = slotId;
			this.favorCost = favorCost;
		}

		[ProtoMember(1, IsRequired = true, Name="changeEventMessage", DataFormat = DataFormat.Default)]
		public Belsavel.Core.ChangeEvents.ChangeEventMessage ChangeEventMessage
		{
		  get;internal set;
		}
				
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int slotId = 0;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="favorCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int favorCost = 0;
				
	}
}
