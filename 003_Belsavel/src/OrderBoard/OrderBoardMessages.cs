/*
 * Protobuf contracts that describe order board state. A slot list holds slots, and each slot has
 * item requirements, one reward block, timing values and a name. A ticket list holds tickets with
 * the same requirement and reward types plus min and max counts. Slots use int ids and tickets use
 * string ids, which match the id types the change events use. ActiveOrdersDictionaryMessage maps
 * string keys to untyped values and is nested per board in UserOrdersMessage.
 */
using Belsavel.Core.Protobuf;
using ProtoBuf;
using Belsavel.Core;
using System.Collections.Generic;
using System;

namespace Belsavel.OrderBoard
{
	/// <summary>
	/// Values are typed object, so their concrete types depend on how ProtobufDictionary handles
	/// them.
	/// </summary>
	[System.SerializableAttribute()]
    [ProtoContractTemplate(true)]
    public class ActiveOrdersDictionaryMessage : ProtobufDictionary<string, object> {}
    
    [ProtoContract()]
    [System.SerializableAttribute()]
    public class OrderSlotListMessage : ProtobufMessage {
    	/// <summary>
    	/// Left null when the stream has no slots; readers must check for null before they iterate.
    	/// </summary>
    	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"slots", DataFormat = global::ProtoBuf.DataFormat.Default)]
    	public SingleOrderSlotMessage[] slots;
    }
    
    [ProtoContract()]
    [System.SerializableAttribute()]
    public class OrderTicketListMessage : ProtobufMessage {
    	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tickets", DataFormat = global::ProtoBuf.DataFormat.Default)]
    	public List<SingleOrderTicketMessage> tickets;
    	/// <summary>
    	/// DataFormat.Default on an int is a varint, the same wire form as TwosComplement. Nothing
    	/// here checks that minTickets does not exceed maxTickets or that the list length falls
    	/// between them.
    	/// </summary>
    	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"minTickets", DataFormat = global::ProtoBuf.DataFormat.Default)]
    	public int minTickets;
    	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxTickets", DataFormat = global::ProtoBuf.DataFormat.Default)]
    	public int maxTickets;
    }
    
    [ProtoContract()]
    [System.SerializableAttribute()]
    public class SingleOrderItemRequirementMessage : ProtobufMessage {
    	/// <summary>
    	/// Each S8ServerDefaultValue(0) matches the field initializer, so an omitted field and an
    	/// explicit 0 read back the same.
    	/// </summary>
    	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    	[S8ServerDefaultValue(0)]
    	public int itemId = 0;
    	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fulfilledCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    	[S8ServerDefaultValue(0)]
    	public int fulfilledCount = 0;
    	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"requiredCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    	[S8ServerDefaultValue(0)]
    	public int requiredCount = 0;
    }
    
    [ProtoContract()]
    [System.SerializableAttribute()]
    public class SingleOrderRewardMessage : ProtobufMessage {
    	/// <summary>
    	/// All three reward counts default to 0, so a reward with no fields set reads as zero
    	/// coins, zero experience and zero favor.
    	/// </summary>
    	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"coinCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    	[S8ServerDefaultValue(0)]
    	public int coinCount = 0;
    	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"expCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    	[S8ServerDefaultValue(0)]
    	public int expCount = 0;
    	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"favorCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    	[S8ServerDefaultValue(0)]
    	public int favorCount = 0;
    }
    
    [ProtoContract()]
    [System.SerializableAttribute()]
    public class SingleOrderSlotMessage : ProtobufMessage {   
    	/// <summary>
    	/// IsRequired makes protobuf-net write id even when it is 0, unlike the optional fields
    	/// that follow.
    	/// </summary>
    	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    	public int id = 0;
    	/// <summary>
    	/// Uses the same requirement type as a ticket's itemRequirements, so fulfilledCount and
    	/// requiredCount mean the same thing in both.
    	/// </summary>
    	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ticketInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    	public SingleOrderItemRequirementMessage[] ticketInfos;
    	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    	public SingleOrderRewardMessage rewards;
    	/// <summary>
    	/// readyTime and startTime are 64-bit and default to 0 when absent; the code here does not
    	/// fix their units.
    	/// </summary>
    	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"readyTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    	public long readyTime = 0;
    	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    	public string name;
    	[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    	public long startTime = 0;
    }
    
    [ProtoContract()]
    [System.SerializableAttribute()]
    public class SingleOrderTicketMessage : ProtobufMessage {
    	/// <summary>
    	/// A string id, where a slot uses an int. Every field is optional, so a decoded ticket may
    	/// have nulls anywhere.
    	/// </summary>
    	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    	public string id;
    	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemRequirements", DataFormat = global::ProtoBuf.DataFormat.Default)]
    	public SingleOrderItemRequirementMessage[] itemRequirements;
    	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    	public SingleOrderRewardMessage rewards;
    	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    	public string name;
    }
}
