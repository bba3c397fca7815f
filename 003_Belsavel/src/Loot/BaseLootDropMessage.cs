using System;
using ProtoBuf;

using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.Loot
{
	[Serializable]
	[ProtoContract]
	public class BaseLootDropMessage : ProtobufMessage, IComparable, ILootDropMessage
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string dropKey;
		[ProtoMember(3)]
		public int minLevel;
		[ProtoMember(4)]
		public int maxLevel;
		[ProtoMember(5)]
		public int maxRolls;
		[ProtoMember(6)]
		public int weight;
		/// <summary>
		/// DynamicType keeps the runtime type in the stream, so the concrete reward type comes back
		/// on deserialization.
		/// </summary>
		[ProtoMember(7, DynamicType = true)]
		public object reward;

		public BaseLootDropMessage()
		{
		}

		/// <summary>
		/// Compares this BaseLootDropMessage instance with a object 
		/// and returns an indication of their relative values. 
		/// (by BaseLootDropMessage.id)
		/// </summary>
		/// <param name="obj">A BaseLootDropMessage instance to compare.</param>
		public int CompareTo(object obj)
		{
			// Orders by id only. A null argument throws NullReferenceException and another type
			// throws InvalidCastException, so lists sorted with this must hold only this type.
			BaseLootDropMessage cmpLootDropMessage = (BaseLootDropMessage)obj;
			
			if (this.id < cmpLootDropMessage.id)
			{
				return -1;
			}
			else if (this.id == cmpLootDropMessage.id)
			{
				return 0;
			}
			else
			{
				return 1; 
			}
		}
		
		/// <summary>
		/// Determines whether this instance is valid for this user.
		/// </summary>
		/// <returns><c>true</c> if this instance is valid; otherwise, <c>false</c>.</returns>
		public bool IsValid()
		{
			// minLevel is inclusive; with 0 or a negative value every level passes this check.
			if (Singleton<UserInfo>.Instance.Level < this.minLevel)
			{
				return false;
			}
			
			// Validate maxLevel
			if (this.maxLevel > 0 && Singleton<UserInfo>.Instance.Level > this.maxLevel)
 			{
				return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Gets the ILootDropRewardMessage for the ILootDropMessage.
		/// </summary>
		/// <returns>The ILootDropRewardMessage for the ILootDropMessage.</returns>
		public ILootDropRewardMessage GetLootDropReward()
		{
			// Throws InvalidCastException when reward is not an ILootDropRewardMessage; a null
			// reward returns null.
			return (ILootDropRewardMessage)this.reward;
		}

		/// <summary>
		/// Gets the BaseLootDropMessage for casting a ILootDropMessage to a BaseLootDropMessage.
		/// </summary>
		/// <returns>The BaseLootDropMessage for the ILootDropMessage.</returns>
		public BaseLootDropMessage BaseLootDrop()
		{
			return this;
		}

		internal object rewardDeprecated { get { return reward; } set { reward = value; } }
		[ProtoMember(100)]
		public LootDropItemRewardMessage itemRewardMessage;
		[ProtoMember(101)]
		public LootDropKeyRewardMessage keyRewardMessage;
		[ProtoMember(102)]
		public Belsavel.Currency.GameCurrencyAmountGroupMessage currencyGroupRewardMessage;
	}
}
