/*
 * Null-object ICellBoardItem registered with ItemFactory for the case where no item list exists.
 * Every member logs the call through S8Debug.LogMethod and returns an inert value. The values make
 * it unusable: the level range is empty, it is never unlocked, it can't be sold, moved or bought,
 * and Purchase spends nothing. ICellBoardItemExtensions.IsValid recognises it by its exact type.
 */
using Belsavel.CellBoard;
using Belsavel.Core;

namespace Belsavel.Items
{
	public class NullCellBoardItem : ILevelRangeInfo, IItemIdInfo, ICellBoardItem
	{
		private static NullCellBoardItem _instance;
		
		public static NullCellBoardItem Instance 
		{
			get 
			{
				// Created on first access and shared afterwards.
				if(_instance == null)
					_instance = new NullCellBoardItem();
				return _instance;
			}
		}
		
		public int ItemId 
		{
			get	
			{
				S8Debug.LogMethod();
				return 0;
			}
		}

		public int MinLevel 
		{
			get 
			{
				S8Debug.LogMethod();
				// MinLevel above MaxLevel leaves an empty level range.
				return int.MaxValue;
			}
		}
		
		public int MaxLevel
		{
			get
			{
				S8Debug.LogMethod();
				return 0;
			}
		}
		
		public string NamePlural 
		{
			get	
			{
				S8Debug.LogMethod();
				return string.Empty; 
			}
		}
		
		public int Category 
		{
			get	
			{
				S8Debug.LogMethod();
				return 0;
			}
		}
		
		public int SubCategory 
		{
			get	
			{
				S8Debug.LogMethod();
				return 0;
			}
		}
		
		//Server vector (read from json)
		public int Width
		{
			get { S8Debug.LogMethod(); return 0; }
		}
		
		public int Height
		{
			get { S8Debug.LogMethod(); return 0; }
		}
		
		public IntVector2 Size
		{
			// Zero size agrees with the zero Width, Height and TileCount.
			get { S8Debug.LogMethod(); return IntVector2.Zero; }
		}
		
		public int TileCount
		{
			get
			{
				S8Debug.LogMethod();
				return 0;
			}
		}


		public string PrefabName 
		{
			get 
			{
				S8Debug.LogMethod();
				return string.Empty;
			}
		}
		
		public string[] Behaviours 
		{
			get 
			{
				S8Debug.LogMethod();
				// A new empty array on each read lets callers iterate without a null check.
				return new string[0];	
			}
		}
		
		public int Maturity
		{
			get 
			{
				S8Debug.LogMethod();
				return 0;
			}
		}
		
		public int Income 
		{
			get 
			{
				S8Debug.LogMethod();
				return 0;
			}
		}

		public bool IsUnlocked
		{
			get
			{
				S8Debug.LogMethod();
				return false;
			}
		}

		public bool NeedsEarlyUnlock
		{
			get
			{
				S8Debug.LogMethod();
				return false;
			}
		}

		public bool IsOnSale 
		{
			get
			{
				S8Debug.LogMethod();
				return false;
			}
		}
		
		public bool IsOnBoardItem
		{
			get
			{
				S8Debug.LogMethod();
				return false;
			}
		}

		public bool IsLootCash {
			get
			{
				S8Debug.LogMethod();
				return false;
			}
		}

		public bool IsLootExp
		{
			get
			{
				S8Debug.LogMethod();
				return false;
			}
		}

		public bool IsLootFavor
		{
			get
			{
				S8Debug.LogMethod();
				return false;
			}
		}

		public bool IsCashItem {
			get {
				S8Debug.LogMethod ();
				return false;
			}
		}
		
		public bool IsExpired
		{
			get
			{
				S8Debug.LogMethod();
				return false;
			}
		}

		public bool IsEarlyUnlocked
		{
			get
			{
				S8Debug.LogMethod();
				// Unlike CellBoardItem, which reports true when no early unlock is needed, the
				// null item always reports false.
				return false;
			}
		}

		public bool IsLoot
		{
			get
			{
				S8Debug.LogMethod();
				return false;
			}
		}

		public bool IsStorable
		{
			get
			{
				S8Debug.LogMethod();
				return false;
			}
		}

		public bool IsNonSellable
		{
			get
			{
				S8Debug.LogMethod();
				// True, so the placeholder can never be sold.
				return true;
			}
		}

		public bool IsNonMovable
		{
			get
			{
				S8Debug.LogMethod();
				// True, so the placeholder can never be moved.
				return true;
			}
		}

		public string Thumbnail 
		{
			get {
				S8Debug.LogMethod();
				return string.Empty; 
			}
		}

		public string InteractiveThumbnail
		{
			get
			{
				S8Debug.LogMethod();
				return string.Empty;
			}
		}

		public int SellingPrice 
		{
			get { 
				S8Debug.LogMethod();
				return 0; 
			}
		}
		
		public int Cost 
		{
			get	{
				S8Debug.LogMethod();
				return 0;
			}
		}

		public int CashCost
		{
			get 
			{
				S8Debug.LogMethod();
				return 0;
			}
		}

		public int FavorCost
		{
			get 
			{
				S8Debug.LogMethod();
				return 0;
			}
		}

		public int PresaleCost
		{
			get {
				S8Debug.LogMethod();
				return 0;
			}
		}

		public int LegacyCurrencyCost
		{
			get
			{
				S8Debug.LogMethod();
				return 0;
			}
		}

        public Currency.CurrencyType LegacyCurrencyType
        {
            get
            {
                S8Debug.LogMethod();
                // Reports Cash with a zero legacy cost.
                return Currency.CurrencyType.Cash;
            }
        }

        public Currency.ICurrencyCost CurrencyCost
        {
            get
            {
                S8Debug.LogMethod();
                // The same shared null cost that a real item returns when its message has no
                // currency group.
                return Currency.NullCurrencyCost.Instance;
            }
        }

		public Currency.ICurrencyCost FertilizeCurrencyCost
		{
			get
			{
				S8Debug.LogMethod();
				return Currency.NullCurrencyCost.Instance;
			}
		}

		public Currency.ICurrencyReward CurrencyReward
		{
			get
			{
				S8Debug.LogMethod();
				return Currency.NullCurrencyReward.Instance;
			}
		}

		public int RequirementItemId
		{
			get 
			{
				S8Debug.LogMethod();
				return 0;
			}
		}

		public int Group
		{
			get 
			{
				S8Debug.LogMethod();
				return 0;
			}
		}
		
		public int Subgroup
		{
			get 
			{
				S8Debug.LogMethod();
				return 0;
			}
		}

		public int BuildMaturity 
		{
			get 
			{
				S8Debug.LogMethod();
				return 0;
			}
		}
		
		public int BuildFertilizeCost
		{
			get 
			{
				S8Debug.LogMethod();
				return 0;
			}
		}
		
		public int MaxAllowed
		{
			get 
			{
				S8Debug.LogMethod();
				return 0;
			}
		}
		
		//S8r3
		public int StorageType
		{
			get 
			{
				S8Debug.LogMethod();
				return 0;
			}
		}
		
		public int StorageCapacity
		{
			get 
			{
				S8Debug.LogMethod();
				return 0;
			}
		}
		
		public bool IsStorage
		{
			get
			{
				S8Debug.LogMethod();
				return false;
			}
		}
		
		public long LimitedEndTime 
		{
			get
			{
				S8Debug.LogMethod();
				return 0L;
			}
		}

		public bool IsLimitedTimeItem
		{
			get
			{
				S8Debug.LogMethod();
				return false;
			}
		}

		public ItemPartMessage[] Parts 
		{
			get 
			{
				S8Debug.LogMethod();
				return new ItemPartMessage[0];
			}
		}
		
		public EntityMessage[] Entities 
		{
			get 
			{
				S8Debug.LogMethod();
				return new EntityMessage[0];
			}
		}

		public RewardItemMessage RewardItem
		{
			get
			{
				S8Debug.LogMethod();
				// Null like an item without a reward message; the reward map skips null rewards.
				return null;
			}
		}

		public bool HasEntity(int entityId)
		{
			S8Debug.LogMethod();
			return false;
		}

		public bool CanPurchase()
		{
			S8Debug.LogMethod();
			// Always refuses a purchase; Purchase below only logs and spends nothing.
			return false;
		}

		public void Purchase()
		{
			S8Debug.LogMethod();
		}
	}
}
