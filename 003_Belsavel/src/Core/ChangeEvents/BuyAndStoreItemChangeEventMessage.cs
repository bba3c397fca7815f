/*
 * Protobuf message that wraps a BuyItemChangeEventMessage built from an item id and an optional
 * quantity, and exposes that inner message's ChangeEventMessage as its own.
 */
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    public class BuyAndStoreItemChangeEventMessage : 
        ProtobufMessage,
        IChangeEvent,
        ISerializableByteArray
    {
        /// <summary>
        /// Name keeps the camel-case field name in the protobuf contract while the C# property is
        /// Pascal case. The internal setter lets only this assembly replace it, and the
        /// parameterless constructor leaves it null.
        /// </summary>
        [ProtoMember(1, Name = "buyItemChangeEventMessage", IsRequired = true)]
        public BuyItemChangeEventMessage BuyItemChangeEventMessage { get; internal set; }
        
        public ChangeEventMessage ChangeEventMessage
        {
            get { return BuyItemChangeEventMessage.ChangeEventMessage; }
        }
                
        public BuyAndStoreItemChangeEventMessage()
        {}
        
        public BuyAndStoreItemChangeEventMessage(int itemId): this()
        {
            this.BuyItemChangeEventMessage = new BuyItemChangeEventMessage(itemId);
        }
        
        public BuyAndStoreItemChangeEventMessage(int itemId, int quantity): this()
        {
            this.BuyItemChangeEventMessage = new BuyItemChangeEventMessage(itemId, quantity);
        }
    }
}
