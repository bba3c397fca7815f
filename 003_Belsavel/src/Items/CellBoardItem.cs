/*
 * Wraps a CellBoardItemMessage and exposes its fields as read-only properties, mostly passed
 * straight through. A few values are derived instead: Size maps the server width and height into
 * client axes, Income and the legacy cost pass through hooks, and IsUnlocked asks the shared
 * criteria. Currency cost and reward objects are built on first access and cached, with shared
 * null instances when the message has no currency group. CanPurchase and Purchase both prefer the
 * currency-group cost and fall back to the legacy favor-or-cash cost.
 */
using UnityEngine;

using Belsavel.CellBoard;
using Belsavel.Core;
using Belsavel.Currency;

namespace Belsavel.Items
{
	public class CellBoardItem : ILevelRangeInfo, IItemIdInfo, ICellBoardItem
	{
		/// <summary>
		/// Sole source of per-item data; set once in the constructor and never replaced.
		/// </summary>
		private CellBoardItemMessage _message;

		/// <summary>
		/// These three caches stay null until the matching currency property is first read with a
		/// non-null group in the message.
		/// </summary>
		private ICurrencyCost _currencyCost;
		private ICurrencyCost _fertilizeCurrencyCost;
		private ICurrencyReward _currencyReward;
		
		public CellBoardItem (CellBoardItemMessage message)	
		{
			_message = message;
		}
		
		public int ItemId 
		{
			get { return _message.itemId; }
		}
		
		public int MinLevel 
		{
			get { return _message.minLevel; }
		}

		public int MaxLevel
		{
			// No upper level bound comes from the message, so every item's range runs from
			// MinLevel upward.
			get { return int.MaxValue; }
		}
		
		public string NamePlural 
		{
			get { return _message.namePlural; }
		}
		
		public int Category 
		{
			get { return _message.category; }
		}
		
		public int SubCategory
		{
			get { return _message.subCategory; }
		}
		
		//Server vector (read from json)
		public int Width
		{
			get { return _message.width; }
		}
		
		public int Height
		{
			get { return _message.height; }
		}
		
		public IntVector2 Size
		{
			get
			{
				// Width and Height are in server space; the conversion places width on x and
				// height on z, and the float results are rounded to the nearest int to give the
				// client width and height.
				Vector3 clientSizeVector = CellBoardExtensions.ServerToClientVector(new Vector3(Width, 0, Height));
				int intWidth = Mathf.RoundToInt(clientSizeVector.x);
				int intHeight = Mathf.RoundToInt(clientSizeVector.z);
				
				return IntVector2.Of(intWidth, intHeight);
			}
		}

		public int TileCount
		{
			get
			{
				IntVector2 size = Size;
				// Uses the converted client size, not the raw Width * Height; for example a client
				// size of 2 by 3 gives 6 tiles.
				return size.x * size.y;
			}
		}


		public string PrefabName 
		{
			get { return _message.prefabName; }
		}
		
		public string[] Behaviours 
		{
			// A null array in the message becomes a fresh empty array on each read, so callers can
			// iterate without a null check.
			get { return _message.behaviours ?? new string[0]; }
		}
		
		public int Maturity
		{
			get { return _message.maturity; }
		}
		
		public int Income 
		{
			get { 
				// Registered income hooks can change the raw message income; callers only ever see
				// the hooked value.
				int ret = CellBoardItemHooks.incomeHooks.Apply(this, _message.income);
				return ret;
			}
		}
		
		public bool IsUnlocked 
		{
			// Unlocking is decided entirely by the criteria registered on
			// CellBoardItemCriteria.isUnlockedCriteria.
			get { return CellBoardItemCriteria.isUnlockedCriteria.IsCriterionMet(this); }
		}
		
		public bool IsOnSale 
		{
			// Sale needs a nonzero presale cost that differs from Cost: PresaleCost 80 with Cost
			// 100 gives true; 100 with 100, or 0, gives false.
			get { return PresaleCost != 0 && !(PresaleCost == Cost); }
		}
		
		public bool IsOnBoardItem
		{
			get { return false; }
		}
		
		public bool IsLootCash 
		{
			get { return RewardItem.rewardType == RewardItemMessage.ItemRewardType.ITEM_REWARD_TYPE_LOOT_CASH; }
		}

		public bool IsLootExp
		{
			get { return RewardItem.rewardType == RewardItemMessage.ItemRewardType.ITEM_REWARD_TYPE_LOOT_EXP; }
		}

		public bool IsLootFavor
		{
			get { return RewardItem.rewardType == RewardItemMessage.ItemRewardType.ITEM_REWARD_TYPE_LOOT_FAVOR; }
		}

		public bool IsCashItem
		{
			get
			{
				// Follows LegacyCurrencyType, so any item whose FavorCost is not positive counts
				// as a cash item.
				return this.LegacyCurrencyType == Currency.CurrencyType.Cash;
			}
		}

		public bool IsExpired
		{
			// A LimitedEndTime of 0 means no end time; otherwise the item expires once
			// TimeUtils.Now is past it.
			get { return LimitedEndTime != 0 && LimitedEndTime < TimeUtils.Now; }
		}

		public bool IsEarlyUnlocked
		{
			get
			{
				bool needsEarlyUnlock = this.NeedsEarlyUnlock; 
				// Items without the early-unlock flag always count as early-unlocked.
				if (!needsEarlyUnlock)
					return true;

				//needs-early-unlock items can be unlocked later in game if their corresponding item has 
				//already been unlocked.
				var currentItem = ItemFactory.LoadById<IItem>(this.ItemId);
				// The same id is looked up in the IItem list; if none is registered, the null
				// item's empty key is what gets checked.
				return UserInfo.Instance.HasUnlockedItem(currentItem.ItemKey);
			}
		}

		public bool IsLoot
		{
			get { return BitManipulationUtils.GetBitValueForFlag(_message.flags, ItemFlags.FLAG_LOOT); }
		}

		public bool IsStorable
		{
			get { return BitManipulationUtils.GetBitValueForFlag(_message.flags, ItemFlags.FLAG_STORABLE); }
		}
		
		public bool IsNonSellable
		{
			get { return BitManipulationUtils.GetBitValueForFlag(_message.flags, ItemFlags.FLAG_NONSELLABLE); }
		}

		public bool IsNonMovable
		{
			get { return BitManipulationUtils.GetBitValueForFlag(_message.flags, ItemFlags.FLAG_NONMOVABLE); }
		}

		public bool NeedsEarlyUnlock
		{
			// Same bit test as the other flags, against a literal mask instead of an ItemFlags
			// constant.
			get { return BitManipulationUtils.GetBitValueForFlag(_message.flags, 67108864); }
		}
	
		public string Thumbnail 
		{
			get { return _message.thumbnail; }
		}

		public string InteractiveThumbnail
		{
			// Reads the same message field as Thumbnail.
			get { return _message.thumbnail; }
		}

		public int SellingPrice 
		{
			get { return _message.sellingPrice; }
		}
		
		public int Cost 
		{
			get { return _message.cost; }
		}

		public int CashCost
		{
			get
			{
				// Trying to pick out the cost that is "CASH".
				// o If the item is not "CASH" based we will return 0
				ICurrencyCost cost = this.CurrencyCost;
				// With a valid currency group, the cash amount is taken from it and truncated to
				// int. Otherwise a legacy cash item returns its hooked LegacyCurrencyCost, and a
				// favor item returns 0.
				if (cost.IsValid())
				{
                    return (int)cost.GetCurrencyAmount(AppConstants.SharedConstants.Instance.CashCurrencyId).Amount;
				}
				
				if(LegacyCurrencyType == Currency.CurrencyType.Cash)
				{
					return LegacyCurrencyCost;
				}
				
				return 0;
			}
		}

		public int FavorCost
		{
			get { return _message.favorCost; }
		}

		public int PresaleCost
		{
			get { return _message.presaleCost;}
		}

		public Currency.CurrencyType LegacyCurrencyType
		{
			get
			{
				// Any positive FavorCost makes the item favor-priced; zero or negative falls back
				// to cash.
				if(FavorCost > 0)
					return Currency.CurrencyType.Favor;
				else
					return Currency.CurrencyType.Cash;
			}
		}

		public int LegacyCurrencyCost
		{
			get 
			{
				int baseCost = 0;	// actual cost of this item
				// For example, FavorCost 5 gives a base of 5, while FavorCost 0 with Cost 100
				// gives 100. The choice matches LegacyCurrencyType, so cost and type stay paired.
				if (FavorCost > 0)
					baseCost = FavorCost;
				else
					baseCost = Cost;
			
				// perform dilation of the base cost
				int ret = CellBoardItemHooks.legacyCurrencyCostHook.GetValue(this, baseCost);
				return ret;
			}
		}

		public ICurrencyCost CurrencyCost
		{
			get
			{
				// The null check runs on every read, and the shared null instance is never stored
				// in the cache.
				if (_message.costCurrencyGroup == null)
				{
					return NullCurrencyCost.Instance;
				}

				if (_currencyCost == null)
				{
					// Built once and reused on later reads; the same pattern is used for the
					// fertilize cost and the reward.
					_currencyCost = new GameCurrencyCost(_message.costCurrencyGroup);
				}

				return _currencyCost;
			}
		}

		public ICurrencyCost FertilizeCurrencyCost
		{
			get
			{
				if (_message.fertilizeCostCurrencyGroup == null)
				{
					return NullCurrencyCost.Instance;
				}

				if (_fertilizeCurrencyCost == null)
				{
					_fertilizeCurrencyCost = new GameCurrencyCost(_message.fertilizeCostCurrencyGroup);
				}

				return _fertilizeCurrencyCost;
			}
		}

		public ICurrencyReward CurrencyReward
		{
			get
			{
				if (_message.rewardCurrencyGroup == null)
				{
					return NullCurrencyReward.Instance;
				}

				if (_currencyReward == null)
				{
					_currencyReward = new GameCurrencyReward(_message.rewardCurrencyGroup);
				}

				return _currencyReward;
			}
		}
		
		public int RequirementItemId
		{
			get { return _message.requirementItemId; }
		}
		
		public int Group
		{
			get { return _message.group; }
		}
		
		public int Subgroup
		{
			get { return _message.subgroup; }
		}
		
		public int BuildMaturity 
		{
			get { return _message.buildMaturity; }
		}

		public int MaxAllowed
		{
			get { return _message.maxAllowed; }
		}
		
		public int BuildFertilizeCost
		{
			get { return _message.buildFertilizeCost; }
		}
		
		//S8r3
		public int StorageType
		{
			get { return _message.storageType; }
		}
		
		public int StorageCapacity
		{
			get
			{
				// Without a storage block, capacity is 0 and IsStorage is false.
				if (_message.storage == null)
					return 0;
				
				return _message.storage.capacity; 
			}
		}
		
		public bool IsStorage {
			get { return _message.storage != null; }
		}

		public long LimitedEndTime
		{
			get { return _message.releaseEndTime; }
		}

		public bool IsLimitedTimeItem
		{
			get { return _message.isLimitedTimeItem; }
		}

		public ItemPartMessage[] Parts
		{
			// Null arrays become fresh empty arrays, as with Behaviours.
			get { return _message.parts ?? new ItemPartMessage[0]; }
		}
		
		public EntityMessage[] Entities
		{
			get {  return _message.entities ?? new EntityMessage[0]; }
		}

		public RewardItemMessage RewardItem
		{
			get
			{
				return _message.rewardItem;
			}
		}

		public bool HasEntity(int entityId)
		{
			// Linear scan that stops at the first match. Entities is re-read on each pass, and a
			// null message array yields a new empty array each time.
			for (int i = 0; i < Entities.Length; ++i)
			{
				if (Entities[i].entityId == entityId)
					return true;
			}

			return false;
		}
			
		public bool CanPurchase()
		{
			ICurrencyCost cost = this.CurrencyCost;
			// Takes the same path choice as Purchase, so the affordability check matches what
			// Purchase will spend.
			if (cost.IsValid())
			{
				return CurrencyManagerFactory.GetCurrencyManager().CheckIfUserCanAffordAll(cost);
			}
			
			// Items that will use the new currency codes System should have an S8CurrencyGroup entry. 
			// If no S8CurrencyGroup is available we will fallback to the legacy currency code,
			// this is very likely to happen pre-S8r3 and while S8r3 transition is in progress. 
			return LegacyCurrencyManagerFactory.GetCurrencyManager().CheckIfUserCanAfford(this.LegacyCurrencyCost, this.LegacyCurrencyType);;			
		}
		
		public void Purchase()
		{
			ICurrencyCost cost = this.CurrencyCost;
			// Purchase does not call CanPurchase itself; it spends either all currencies in the
			// group cost or the legacy cost in its type.
			if (cost.IsValid())
			{
				CurrencyManagerFactory.GetCurrencyManager().SpendAllCurrency(cost);
				return;
			}
			
			LegacyCurrencyManagerFactory.GetCurrencyManager().SpendCurrency(this.LegacyCurrencyCost, this.LegacyCurrencyType);
		}
    }
}
