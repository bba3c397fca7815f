using System.Collections.Generic;

namespace Belsavel.Loot
{
	/// <summary>
	/// The loot drops rolled for a change event, grouped by the item loot that caused them.
	/// </summary>
	public class LootDropsForItemLoot
	{
		private readonly Dictionary<int, List<ILootDrop>> _lootDrops = new Dictionary<int, List<ILootDrop>>();

		public IEnumerable<int> ItemLootIds
		{
			get { return _lootDrops.Keys; }
		}

		public List<ILootDrop> LootDrops(int itemLootId)
		{
			List<ILootDrop> drops;
			if (!_lootDrops.TryGetValue(itemLootId, out drops))
			{
				_lootDrops[itemLootId] = drops = new List<ILootDrop>();
			}
			return drops;
		}
	}
}
