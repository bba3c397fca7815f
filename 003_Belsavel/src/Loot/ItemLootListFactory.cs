using Belsavel.Core;

namespace Belsavel.Loot
{
	public static class ItemLootListFactory
	{
		private static IItemLootList _itemLootListInstance;
		private static IItemLootList _defaultItemLootList;

		/// <summary>
		/// Gets the app's item loot list catalog. 
		/// </summary>
		/// <returns>The item loot list.</returns>
		public static IItemLootList GetItemLootList()
		{
			if (_itemLootListInstance == null)
			{
				_itemLootListInstance = GetDefaultItemLootList();
			}
			
			return _itemLootListInstance;
		}

		/// <summary>
		/// Gets the default item loot list.
		/// </summary>
		/// <returns>The default item loot list.</returns>
		public static IItemLootList GetDefaultItemLootList()
		{
			if (_defaultItemLootList == null)
			{
				// Cached once; later changes to the singleton instance are not seen here.
				_defaultItemLootList = Singleton<ItemLootList>.Instance;
			}
			
			return _defaultItemLootList;
		}
		
		/// <summary>
		/// Sets the item loot list.
		/// </summary>
		/// <param name="itemLootList">Item loot list to set.</param>
		public static void SetItemLootList(IItemLootList itemLootList)
		{
			_itemLootListInstance = itemLootList;
		}
	}
}
