/*
 * Holds an item's id, name, quantity, icon, label replacement and bonus amount for protobuf
 * serialization, plus extensions that read its quantity through hooks and build its string key.
 */
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Items
{
    [System.Serializable]
    [ProtoContract]
    public class ItemMessage : ProtobufMessage
    {
        [ProtoMember( 1 )]
        public int itemId;

        [ProtoMember( 2 )]
        public string name;
        
        [ProtoMember( 3 )]
        public int quantity;

        [ProtoMember( 4 )]
        public string icon;

        [ProtoMember( 5 )]
        public string labelReplacement;

        [ProtoMember( 6 )]
        public int bonusAmount;

        public ItemMessage() {}

        /// <summary>
        /// Chains to the parameterless constructor, then sets only id and quantity; the other
        /// fields keep their defaults.
        /// </summary>
        public ItemMessage( int itemId, int quantity ) : this()
        {
            this.itemId = itemId;
            this.quantity = quantity;
        }

        public string ItemKey {
            get {
                return itemId.ToString();
            }
        }
    }

    public static class ItemMessageExtensions {
        /// <summary>
        /// Callers wanting the hooked quantity use this, since the quantity field holds only the
        /// raw value passed to quantityHooks.Apply.
        /// </summary>
        public static int GetQuantity( this ItemMessage message ) {
            var quantity = ItemHooks.quantityHooks.Apply( message, message.quantity );
            return quantity;
        }

        /// <summary>
        /// Gives the same string as the ItemKey property, the decimal form of itemId, so 42 becomes
        /// "42".
        /// </summary>
        public static string GetItemKey(this ItemMessage message) {
            return message.itemId.ToString();
        }

    }
}
