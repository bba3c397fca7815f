/*
 * Protobuf message for buying several items in one step. It holds item ids and quantities as
 * lists, a tracking source code and a target item id. BuyAllItemsChangeEventSource holds the
 * source code constants.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    public static class BuyAllItemsChangeEventSource
    {
        public static int UPGRADE = 1;
    }

    [ProtoContract]
    public class BuyAllItemsChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        public BuyAllItemsChangeEventMessage(int source)
        {
            ChangeEventMessage = new ChangeEventMessage();
            trackingSource = source;
        }

        /// <summary>
        /// Chains with source 0, so even instances made for deserialization start with a fresh
        /// header before protobuf overwrites it.
        /// </summary>
        public BuyAllItemsChangeEventMessage() : this(0) {} // Needed for deserialization

        [ProtoMember(1, IsRequired = true, Name = "changeEventMessage")]
        public ChangeEventMessage ChangeEventMessage { get; internal set; }

        /// <summary>
        /// OverwriteList makes protobuf-net replace any existing list on deserialization instead of
        /// appending to it.
        /// </summary>
        [ProtoMember(2, OverwriteList = true)]
        public List<int> itemIds;

        [ProtoMember(3, OverwriteList = true)]
        public List<int> quantities;

        [ProtoMember(4)]
        public int trackingSource;

        [ProtoMember(5)]
        public int targetItemId;
    }
}
