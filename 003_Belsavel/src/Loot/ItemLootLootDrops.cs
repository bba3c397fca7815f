using System;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Loot
{
	public class ItemLootLootDrops
	{
		private Dictionary<int, List<ILootDropMessage>> _lootDrops;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ItemLootLootDrops"/> class.
		/// </summary>
		public ItemLootLootDrops()
		{
		}

		/// <summary>
		/// Gets the loot drops dictionary.
		/// </summary>
		/// <value>The loot drops dictionary.</value>
		private Dictionary<int, List<ILootDropMessage>> LootDrops
		{
			get
			{
				if (_lootDrops == null)
				{
					_lootDrops = new Dictionary<int, List<ILootDropMessage>>();
				}
				
				return _lootDrops;
			}
		}

		#endregion

		/// <summary>
		/// Gets the ILootDropMessages for the given item loot id.
		/// </summary>
		/// <returns>The drop.</returns>
		/// <param name="itemLootId">Item loot id.</param>
		public List<ILootDropMessage> LootDrop(int itemLootId)
		{
			if (!this.LootDrops.ContainsKey(itemLootId))
			{
				this.LootDrops[itemLootId] = new List<ILootDropMessage>();
			}
			
			return this.LootDrops[itemLootId];
		}

		/// <summary>
		/// Adds ILootDropMessage list to the item loot id.
		/// </summary>
		/// <param name="lootDrops">Loot drops.</param>
		/// <param name="itemLootId">Item loot id.</param>
		public void AddLootDropRewardList(List<ILootDropMessage> lootDrops, int itemLootId)
		{
			// Appends rather than replaces, so adding the same list twice duplicates its entries;
			// a null list throws.
			this.LootDrop(itemLootId).AddRange(lootDrops);
		}

		/// <summary>
		/// Gets the item loot identifier's inside the LootDrop dictionary.
		/// </summary>
		/// <value>The item loot identifier's.</value>
		public int[] ItemLootIds
		{
			get
			{
				// Returns a snapshot copy of the keys, so later additions do not change the array
				// already returned.
				int[] dropIds = new int[LootDrops.Keys.Count];
				LootDrops.Keys.CopyTo(dropIds, 0);
				
				return dropIds;
			}
		}
	}
}
