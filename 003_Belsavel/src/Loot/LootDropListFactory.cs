namespace Belsavel.Loot
{
	/// <summary>
	/// Where the loot pools find the current loot drop list (set by the list when it is made).
	/// </summary>
	public static class LootDropListFactory
	{
		private static ILootDropList _lootDropList;

		public static ILootDropList GetLootDropList()
		{
			return _lootDropList;
		}

		public static void SetLootDropList(ILootDropList lootDropList)
		{
			_lootDropList = lootDropList;
		}
	}
}
