/*
 * Models rewards. RewardType wraps an int id with value equality, and 0 is Invalid. Reward pairs a
 * type with a value, and RewardQuantity pairs a reward with a count. Both are shared through
 * static caches, so the same inputs return the same instance. RewardGroup holds a CountMap of
 * rewards to quantities plus an optional currency reward. Its Combine methods build new groups and
 * clone any currency reward they copy.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Currency;

namespace Belsavel.Rewards
{
	/// <summary>
	/// Immutable struct that represents the table of valid reward types
	/// </summary>
	public struct RewardType
	{
		/// <summary>
		/// An id of 0 is the value that Invalid stands for.
		/// </summary>
		private readonly int _rewardType;

		public RewardType(int rewardType)
		{
			_rewardType = rewardType;
		}

		public static RewardType Invalid { get { return new RewardType(0); } }

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			// This unboxing cast throws InvalidCastException when obj is a non-null object that is
			// not a RewardType.
			RewardType other = (RewardType)obj;
			return other._rewardType == _rewardType;
		}

		public override int GetHashCode()
		{
			return _rewardType.GetHashCode();
		}

		public override string ToString()
		{
			return _rewardType.ToString();
		}
		
		/// <summary>
		/// With these two implicit conversions, an int can be passed where a RewardType is expected
		/// and the other way round, as in Reward.Of's check against Invalid.
		/// </summary>
		public static implicit operator int(RewardType rewardType)
		{
			return rewardType._rewardType;
		}
		
		public static implicit operator RewardType(int rewardTypeId)
		{
			return new RewardType(rewardTypeId);
		}
				
		public static bool operator ==(RewardType a, RewardType b)
		{
			return a._rewardType == b._rewardType;
		}
				
		public static bool operator !=(RewardType a, RewardType b)
		{
			return a._rewardType != b._rewardType;
		}
	}

	public class Reward
	{

		private Reward(RewardMessage rewardMessage) 
			: this(rewardMessage.rewardType, rewardMessage.value)
		{
		}

		private Reward(int rewardType, int value) 
			: this(new RewardType(rewardType), value)
		{
			
		}
		
		private Reward(RewardType rewardType, int value)
		{
			RewardType = rewardType;
			Value = value;
		}
		
		/// <summary>
		/// The cache is never cleared. It gains one entry for each distinct type and value pair
		/// ever requested.
		/// </summary>
		private static readonly Dictionary<string, Reward> _cachedRewards = new Dictionary<string, Reward>(); 

		public static Reward Of(RewardMessage rewardMessage)
		{
			return Of(rewardMessage.rewardType, rewardMessage.value);
		}
		
		public static Reward Of(int rewardType, int value)
		{
			// Type 0 returns null and adds nothing to the cache.
			if ((RewardType)rewardType == RewardType.Invalid)
			{
				return null;
			}
			
			string key = MathUtils.GetKey(rewardType, value);
			
			if (_cachedRewards.ContainsKey(key))
			{
				return _cachedRewards[key];
			}			
			_cachedRewards[key] = new Reward(rewardType, value);
			return _cachedRewards[key];
		}
	

		public RewardType RewardType
		{
			get; private set; 
		}
		
		public int Value 
		{ 
			get; private set;
		}
		
		public override bool Equals(object obj)
		{
			Reward other = obj as Reward;
			if (other == null)
			{
				return false;
			}

			// Equality compares type and value, so two instances with the same pair are equal even
			// if they did not come from the cache.
			return other.RewardType == RewardType && other.Value == Value;
		}
 
        public override int GetHashCode()
        {
            // The hash uses the 17/31 pattern. For example, type 3 with value 5 gives
            // (17*31+3)*31+5 = 16435.
            int hash = 17;
			
            hash = hash * 31 + RewardType.GetHashCode();
            hash = hash * 31 + Value.GetHashCode();
 
            return hash;
        }		
	}

	
	public class RewardGroup
	{
		public RewardGroup()
		{
		}
		
		/// <summary>
		/// Each quantity is passed to CountMap.Increment under its Reward. Rewards from Reward.Of
		/// with the same pair are the same key.
		/// </summary>
		public RewardGroup(IEnumerable<RewardQuantity> rewardQuantities)
		{
			foreach (RewardQuantity quantity in rewardQuantities)
			{
				_rewardCounts.Increment(quantity.Reward, quantity.Quantity);
			}
		}
		
		public RewardGroup(int rewardTypeId, int value, int quantity)
		{
			Reward reward = Reward.Of(rewardTypeId, value);
			_rewardCounts.Increment(reward, quantity);
		}

		/// <summary>
		/// A null message gives an empty group. The currency reward is set before the quantities,
		/// so a message with no quantities array still carries its currency.
		/// </summary>
		public RewardGroup(RewardGroupMessage groupMessage)
		{
			if (groupMessage == null)
			{
				return ;
			}

			SetCurrencyRewardGroupMessage(groupMessage.rewardedCurrency);

			if (groupMessage.quantities == null)
			{
				return ;
			}

			for (int i = 0; i < groupMessage.quantities.Length; ++i)
			{
				Reward reward = Reward.Of(groupMessage.quantities[i].rewardMessage);
				_rewardCounts.Increment(reward, groupMessage.quantities[i].quantity);
			}
		}

		public RewardGroup(GameCurrencyAmountGroupMessage rewardGroupMessage)
		{
			SetCurrencyRewardGroupMessage(rewardGroupMessage);
		}

		/// <summary>
		/// This is a lazy iterator. Each enumeration reads the current counts and returns cached
		/// RewardQuantity instances.
		/// </summary>
		public IEnumerable<RewardQuantity> RewardQuantities
		{
			get 
			{
				foreach (KeyValuePair<Reward, int> entry in _rewardCounts)
				{
					yield return RewardQuantity.Of(entry.Key, entry.Value);
				}
			}
		}

		/// <summary>
		/// Callers never get null here. An unset currency reward is reported as
		/// NullCurrencyReward.Instance.
		/// </summary>
		public ICurrencyReward CurrencyReward
		{
			get 
			{
				if (_currencyReward == null)
				{
					return NullCurrencyReward.Instance;
				}
				
				return _currencyReward;
			}
		}

		private void SetCurrencyRewardGroupMessage(GameCurrencyAmountGroupMessage rewardGroupMessage)
		{
			if (rewardGroupMessage == null)
			{
				return ;
			}

			_currencyReward = new GameCurrencyReward(rewardGroupMessage);
		}

		/// <summary>
		/// The new group starts with the given reward and then adds this group's counts. The
		/// currency reward is cloned so the two groups do not share it.
		/// </summary>
		public RewardGroup CombineRewardQuantity(int rewardTypeId, int value, int quantity)
		{
			RewardGroup combinedRewardGroup = new RewardGroup(rewardTypeId, value, quantity);

			foreach (KeyValuePair<Reward, int> entry in _rewardCounts)
			{
				combinedRewardGroup._rewardCounts.Increment(entry.Key, entry.Value);
			}

			if (_currencyReward != null)
			{
				combinedRewardGroup._currencyReward = _currencyReward.Clone();
			}

			return combinedRewardGroup;
		}

		/// <summary>
		/// Counts from both groups are added into a new group. If this group has a currency reward,
		/// its clone takes AddReward of the other's, which may be null. Otherwise the other's is
		/// cloned. A null argument throws NullReferenceException.
		/// </summary>
		public RewardGroup CombineRewardGroup(RewardGroup rewardGroup)
		{
			RewardGroup combinedRewardGroup = new RewardGroup();

			
			foreach (KeyValuePair<Reward, int> entry in _rewardCounts)
			{
				combinedRewardGroup._rewardCounts.Increment(entry.Key, entry.Value);
			}

			foreach (KeyValuePair<Reward, int> entry in rewardGroup._rewardCounts)
			{
				combinedRewardGroup._rewardCounts.Increment(entry.Key, entry.Value);
			}
			
			if (_currencyReward != null)
			{
				GameCurrencyReward combinedCurrencyReward = _currencyReward.Clone();
				combinedCurrencyReward.AddReward(rewardGroup._currencyReward);
				combinedRewardGroup._currencyReward = combinedCurrencyReward;
			}
			else if (rewardGroup._currencyReward != null)
			{
				combinedRewardGroup._currencyReward = rewardGroup._currencyReward.Clone();
			}

			return combinedRewardGroup;
		}


		GameCurrencyReward _currencyReward;
		/// <summary>
		/// This field is set where it is declared, so every constructor has a map, including the
		/// paths that return early.
		/// </summary>
		CountMap<Reward> _rewardCounts = new CountMap<Reward>();
	}


	public class RewardQuantity
	{
		private RewardQuantity(Reward reward, int quantity)
		{
			Reward = reward;
			Quantity = quantity;
		}
		
		/// <summary>
		/// Keys have the form "type,value,quantity". For example, type 3, value 5 and quantity 2
		/// give "3,5,2", because RewardType.ToString prints the int.
		/// </summary>
		private static readonly Dictionary<string, RewardQuantity> _cachedQuantities = new Dictionary<string, RewardQuantity>(); 
		
		public static RewardQuantity Of(Reward reward, int quantity)
		{	
			string key = GetKey(reward, quantity);
			
			if (_cachedQuantities.ContainsKey(key))
			{
				return _cachedQuantities[key];
			}			
			_cachedQuantities[key] = new RewardQuantity(reward, quantity);
			return _cachedQuantities[key];
		}
	
		private static string GetKey(Reward reward, int quantity)
		{
			return string.Format("{0},{1},{2}", reward.RewardType, reward.Value, quantity);
		}
		
		public Reward Reward 
		{ 
			get; private set; 
		}
		
		public int Quantity 
		{ 
			get; private set;
		}
	}
}
