/*
 * Protobuf change event recording an item purchase: item id, quantity, end-game bundle id and
 * level id. It sits beside a required common change-event header that the constructor creates, so
 * the header is never null on a new instance.
 */
using ProtoBuf;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.ChangeEvents
{
    [ProtoContract]
    public class AppBuyItemChangeEventMessage : ProtobufMessage, IChangeEvent, ISerializableByteArray
    {
		public AppBuyItemChangeEventMessage()
		{
			this.ChangeEventMessage = new ChangeEventMessage();
		}
		
		[ProtoMember(1, IsRequired = true, Name = "changeEventMessage")]
		public ChangeEventMessage ChangeEventMessage { get; private set; }

		[ProtoMember(2)]
		public int itemId = 0;
		
		[ProtoMember(3)]
		public int quantity = 0;

		[ProtoMember(4)]
		public int endGameBundleId = 0;
		
		[ProtoMember(5)]
		public int levelId = 0;
    }
}
