/*
 * Protobuf message for buying a quantity of one item. It carries the shared header in field 1.
 */
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    public class BuyItemChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        /// <summary>
        /// Header stays null here; deserialization supplies it.
        /// </summary>
        public BuyItemChangeEventMessage() {}// Needed for deserialization

        /// <summary>
        /// Single-item purchase: quantity defaults to 1.
        /// </summary>
        public BuyItemChangeEventMessage(int itemId) : this(itemId, 1)
        {

        }

        public BuyItemChangeEventMessage(int itemId, int quantity) : this()
        {
            ChangeEventMessage = new ChangeEventMessage();
            this.itemId = itemId;
            this.quantity = quantity;
        }

        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; internal set; }

        [ProtoMember(2)]
        public int itemId;

        [ProtoMember(3)]
        public int quantity;
    }
}
