/*
 * Change event that records item quantities added to one order board slot. The constructor splits
 * the key/value pairs into two parallel int arrays, so index i of itemList and index i of
 * countList always describe the same item. protobuf-net then writes these arrays as fields 3 and
 * 4.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.OrderBoard.ChangeEvents
{
	[ProtoContract()]
	[System.SerializableAttribute()]
	public class OrderBoardAddQuantityChangeEventMessage : ProtobufMessage, IChangeEvent, ISerializableByteArray
	{
		public OrderBoardAddQuantityChangeEventMessage() {}

		public OrderBoardAddQuantityChangeEventMessage (int slotId, KeyValuePair<int, int>[] itemIdCountList)
		{
			ChangeEventMessage = new ChangeEventMessage();
			this.slotId = slotId;

			// Both arrays take the input's length. A null input throws here, and an empty one
			// gives two empty arrays. Example: {(5,2),(9,1)} yields itemList [5,9] and countList
			// [2,1].
			this.itemList = new int[itemIdCountList.Length];
			this.countList = new int[itemIdCountList.Length];
			
			for(var i = 0;i < itemIdCountList.Length; i++) {
				this.itemList[i] = itemIdCountList[i].Key;
				this.countList[i] = itemIdCountList[i].Value;
			}
						
		}

		[ProtoMember(1, IsRequired = true, Name="changeEventMessage", DataFormat = DataFormat.Default)]
		public Belsavel.Core.ChangeEvents.ChangeEventMessage ChangeEventMessage
		{
		  get;internal set;
		}
				
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int slotId = 0;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int[] itemList;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"countList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int[] countList;
				
	}
}
