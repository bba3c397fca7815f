/*
 * Lazily created singleton that subscribes to ItemFactory.ItemListUpdated when it is constructed.
 * On each update it rebuilds the legacy currency map from the factory's current ICellBoardItem
 * list. Before the first update the map is built from null, so currency lookups return 0 or
 * INVALID. The query methods filter the factory's current item list by entity, category or minimum
 * level.
 */
using Belsavel.CellBoard;
using Belsavel.Core;
using System;
using System.Collections.Generic;
using Belsavel.Unity;
using Belsavel.Items;
using Belsavel.Items.Internal;
using Belsavel.S8Linq;
using Belsavel.Currency;

namespace Belsavel.Items
{
	public class CellBoardItemManager : System.IDisposable
	{
		private static CellBoardItemManager _instance;
		private bool _initialized = false;
		/// <summary>
		/// Starts empty so lookups made before the first list update return defaults instead of
		/// failing.
		/// </summary>
		private Belsavel.Items.Internal.CellBoardItemLegacyCurrencyRewardMap _itemToCurrencyLegacyMap = new CellBoardItemLegacyCurrencyRewardMap(null);

		private CellBoardItemManager()
		{
			Init();
		}

		public static CellBoardItemManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new CellBoardItemManager();
				}
				return _instance;
			}
		}

		public void Dispose()
		{
			ItemFactory.ItemListUpdated -= HandleItemListUpdated;
			// Unsubscribes and clears the flag so that a later Init can subscribe again.
			_initialized = false;
		}

		public void Init()
		{
			// The flag prevents subscribing the handler twice when Init is called on an already
			// initialised instance.
			if (!_initialized)
			{
				ItemFactory.ItemListUpdated += HandleItemListUpdated;
				_initialized = true;
			}
		}

		private void HandleItemListUpdated()
		{
			var items = ItemFactory.GetItems<ICellBoardItem>();
			// Each rebuild replaces the whole map, so entries from the previous item list are
			// dropped.
			_itemToCurrencyLegacyMap = new CellBoardItemLegacyCurrencyRewardMap(items);
		}

		public int GetCurrencyItemId(CurrencyType currencyType)
		{
			return _itemToCurrencyLegacyMap.GetCurrencyItemId(currencyType);
		}

		public CurrencyType GetCurrencyType(int itemId)
		{
			return _itemToCurrencyLegacyMap.GetCurrencyType(itemId);
		}

		public List<ICellBoardItem> GetCellBoardItemsWithEntity(int entityId)
		{
			return ItemFactory.GetItems<ICellBoardItem>().Where(item => item.HasEntity(entityId));
		}

		public List<ICellBoardItem> GetItemsForCategory(int[] categories)
		{
			// Create the HashSet temp. container outside the closure to prevent unnecessary garbage creation,
			// as Where() is called repeatedly during stats calculation.
			var categorySet = new HashSet<int>(categories);
			return ItemFactory.GetItems<ICellBoardItem>().Where(item => categorySet.Contains(item.Category));
		}

		public List<ICellBoardItem> GetItemsForCategory(int category, int subcategory = 0)
		{
			// A subcategory of 0 matches any subcategory; for example (3, 0) returns every item in
			// category 3.
			return ItemFactory.GetItems<ICellBoardItem>().Where(item => item.Category == category && (subcategory == 0 || item.SubCategory == subcategory));
		}

		public List<ICellBoardItem> GetItemsUnlockedAtLevel(int level)
		{
			// Exact match only: items unlocked below this level are not included.
			return ItemFactory.GetItems<ICellBoardItem>().Where(item => item.MinLevel == level);
		}
    }
}
