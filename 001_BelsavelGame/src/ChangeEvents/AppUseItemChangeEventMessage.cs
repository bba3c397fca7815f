/*
 * Protobuf change event recording an item use: item id, bonus type as an integer, level id and
 * quantity. The constructor creates the required common change-event header, and the private
 * setter limits who can reassign it.
 */
using ProtoBuf;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.ChangeEvents
{
    [ProtoContract]
    public class AppUseItemChangeEventMessage : ProtobufMessage, IChangeEvent, ISerializableByteArray
    {
		public AppUseItemChangeEventMessage()
		{
			this.ChangeEventMessage = new ChangeEventMessage();
		}
		
		[ProtoMember(1, IsRequired = true, Name = "changeEventMessage")]
		public ChangeEventMessage ChangeEventMessage { get; private set; }

		[ProtoMember(2)]
		public int itemId = 0;
		
		[ProtoMember(3)]
		public int bonusType = 0;

		[ProtoMember(4)]
		public int levelId = 0;

		[ProtoMember(5)]
		public int quantity = 0;
    }
}
