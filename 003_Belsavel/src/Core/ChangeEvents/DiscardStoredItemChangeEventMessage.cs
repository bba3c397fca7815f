/*
 * Carries an item id and quantity as a protobuf change event, with the shared `ChangeEventMessage`
 * written as required field 1.
 */
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    public class DiscardStoredItemChangeEventMessage : ProtobufMessage, IChangeEvent, ISerializableByteArray
    {
        [ProtoMember( 1, IsRequired = true )] 
        public ChangeEventMessage ChangeEventMessage {get; set;}

        [ProtoMember( 2 )] public int itemId;
        [ProtoMember( 3 )] public int quantity;

        public DiscardStoredItemChangeEventMessage() 
        {
        }
    
        /// <summary>
        /// Only this constructor creates a fresh `ChangeEventMessage`; the parameterless one leaves
        /// it unset for deserialization to fill from field 1.
        /// </summary>
        public DiscardStoredItemChangeEventMessage( int itemId, int quantity ) : this()
        {
            this.ChangeEventMessage = new ChangeEventMessage();
            this.itemId = itemId;
            this.quantity = quantity;
        }
    }
}
