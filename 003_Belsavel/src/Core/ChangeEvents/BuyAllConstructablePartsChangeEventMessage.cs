/*
 * Protobuf message asking to buy all constructable parts for one item id. It carries the shared
 * change-event header in field 1.
 */
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    public class BuyAllConstructablePartsChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        /// <summary>
        /// Leaves the header null so deserialization can fill it.
        /// </summary>
        public BuyAllConstructablePartsChangeEventMessage() {} // For deserialization

        public BuyAllConstructablePartsChangeEventMessage(int itemId)
            :this()
        {
            // A fresh header stamps the current time; version still has to be set before
            // serializing.
            ChangeEventMessage = new ChangeEventMessage();
            this.itemId = itemId;
        }

        [ProtoMember(1, IsRequired = true, Name = "changeEventMessage")]
        public ChangeEventMessage ChangeEventMessage { get; internal set; }

        [ProtoMember(2)]
        public int itemId;

    }
}
