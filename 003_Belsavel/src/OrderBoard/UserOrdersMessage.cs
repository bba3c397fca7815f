/*
 * Protobuf contracts for a user's orders. UserOrdersMessage holds a per-board dictionary of active
 * orders keyed by int and a buffer of queued orders. OrderMessage describes one order: a required
 * hash, item requirements and rewards, durations and timestamps. Its array getters create empty
 * arrays on first read so callers never get null.
 */
using System;
using System.Collections.Generic;
using Belsavel.Items;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.OrderBoard
{
    /// <summary>
    /// Nests two levels: the int key picks a board, and the value is that board's string-keyed
    /// ActiveOrdersDictionaryMessage.
    /// </summary>
    [ProtoContractTemplate()]
    [Serializable()]
    public class UserActiveOrdersPerBoardDictionaryMessage : ProtobufDictionary<int, ActiveOrdersDictionaryMessage> {}

    [ProtoContract()]
    [Serializable()]
    public class OrderMessage : ProtobufMessage
    {
        
        public OrderMessage()
        {
        }

        /// <summary>
        /// Copies the lists into arrays, so later changes to the caller's lists do not reach this
        /// message. A null list throws.
        /// </summary>
        public OrderMessage(String hash, List<ItemQuantityMessage> itemRequirements, List<ItemQuantityMessage> itemRewards)
        {
            this.hash = hash;
            this._itemRequirements = itemRequirements.ToArray();
            this._itemRewards = itemRewards.ToArray();
        }

        [ProtoMember(1, IsRequired = true, Name="hash", DataFormat = DataFormat.Default)]
        public String hash;

        [ProtoMember(2, IsRequired = false, Name="nameLocalizationKey", DataFormat = DataFormat.Default)]
        public String nameLocalizationKey;
        
        /// <summary>
        /// Serialized through the backing field, so a decoded order with no requirements holds null
        /// until ItemRequirements is first read.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "itemRequirements", DataFormat = DataFormat.Default)]
        internal ItemQuantityMessage[] _itemRequirements;
        /// <summary>
        /// Stores the empty array it creates, so repeated reads return the same instance and the
        /// field is no longer null afterwards.
        /// </summary>
        public ItemQuantityMessage[] ItemRequirements {
            get {
                if (_itemRequirements == null) {
                    _itemRequirements = new ItemQuantityMessage[0];
                }
                return _itemRequirements;
            }
        }
        
        [ProtoMember(4, IsRequired = false, Name = "itemRewards", DataFormat = DataFormat.Default)]
        internal ItemQuantityMessage[] _itemRewards;
        /// <summary>
        /// Same lazy empty-array pattern as ItemRequirements, applied to rewards.
        /// </summary>
        public ItemQuantityMessage[] ItemRewards {
            get {
                if (_itemRewards == null) {
                    _itemRewards = new ItemQuantityMessage[0];
                }
                return _itemRewards;
            }
        }

        /// <summary>
        /// Two separate durations in seconds; nothing here relates them to assignedTime or
        /// deliveryStartedTime.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name="cooldownDurationSeconds", DataFormat = DataFormat.Default)]
        public Int32 cooldownDurationSeconds;
        [ProtoMember(6, IsRequired = false, Name="maturityDurationSeconds", DataFormat = DataFormat.Default)]
        public Int32 maturityDurationSeconds;

        [ProtoMember(7, IsRequired = false, Name="assignedTime", DataFormat = DataFormat.Default)]
        public Int64 assignedTime;
        
        [ProtoMember(8, IsRequired = false, Name="deliveryStartedTime", DataFormat = DataFormat.Default)]
        public Int64 deliveryStartedTime;

        [ProtoMember(8)]
        public string saltForHash;
    }
    
    [ProtoContract()]
    [Serializable()]
    public class UserBufferedOrdersMessage : ProtobufMessage
    {
        public UserBufferedOrdersMessage()
        {
        }

        /// <summary>
        /// DynamicType makes protobuf-net write type information with each element, so the object
        /// entries come back as their concrete types.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name="bufferedOrders", DynamicType= true, DataFormat = DataFormat.Default)]
        internal List<object> _bufferedOrders;
        /// <summary>
        /// Creates and keeps an empty list on first read, so callers can add to it directly even
        /// after a decode that found no entries.
        /// </summary>
        public List<object> BufferedOrders
        {
            get {
                if (_bufferedOrders == null) {
                    _bufferedOrders = new List<object>();
                }
                return _bufferedOrders;
            }
        }

        /// <summary>
        /// Field 2 without a name or format, so protobuf-net uses the member name and the default
        /// bool encoding.
        /// </summary>
        [ProtoMember(2)]
        public bool wasReset;
    }
    
    [ProtoContract()]
    [Serializable()]
    public class UserOrdersMessage : ProtobufMessage
    {
      	public UserOrdersMessage() {}

      	/// <summary>
      	/// Both members are optional and stay null when absent; callers must check before they
      	/// index a board or read the buffer.
      	/// </summary>
      	[ProtoMember(1, IsRequired = false, Name="activeOrdersPerBoard", DataFormat = DataFormat.Default)]
        public UserActiveOrdersPerBoardDictionaryMessage activeOrdersPerBoard;
        
        [ProtoMember(2, IsRequired = false, Name="bufferedOrders", DataFormat = DataFormat.Default)]
        public UserBufferedOrdersMessage bufferedOrders;

    }
}
