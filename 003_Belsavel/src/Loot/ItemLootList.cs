using System;
using System.Collections.Generic;
using System.Collections;
using ProtoBuf;

using Belsavel.Core;

namespace Belsavel.Loot
{
	/// <summary>
	/// Geared towards the usage pattern. If we need to add more indexes, then we should split this class into a 
	/// ItemLootRepository and ItemLootList. Not using that pattern to reduce overhead for now.
	/// </summary>
	[Serializable]
	[ProtoContract]
	public class ItemLootList : GameContextModel<ItemLootDictionaryMessage, ItemLootList>, IItemLootList
	{
		#region Constructors

		public ItemLootList()
		{
		}

		#endregion

		/// <summary>
		/// Returns the item loot by id. This method throws if the id is invalid.
		/// </summary>
		/// <param name="id">Identifier.</param>
		public ItemLootMessage this[int id]
		{
			get
			{
				// Throws KeyNotFoundException for an unknown id; use LoadById to get null instead.
				return this.Data.data[id];
			}
		}

		/// <summary>
		/// Checks if the ItemLootList contains the specified key.
		/// </summary>
		/// <returns><c>true</c>, if key exist in the ItemLootList, <c>false</c> otherwise.</returns>
		/// <param name="id">ItemLootId.</param>
		public bool ContainsKey(int id)
		{
			return this.Data.data.ContainsKey(id);
		}
		
		/// <summary>
		/// Loads the item loot by id and return an ItemLootMessage. Returns null if key does not exist.
		/// </summary>
		/// <returns>The by identifier.</returns>
		/// <param name="id">Identifier.</param>
		public ItemLootMessage LoadById(int id)
		{
			// Checked first so a missing id returns null rather than throwing through the indexer.
			if (!this.Data.data.ContainsKey(id))
			{
				return null;
			}

			return this[id];
		}
		
		/// <summary>
		/// Loads all the item loots that have the given change event name.
		/// </summary>
		/// <returns>The list of item loots for the specified change event name.</returns>
		/// <param name="changeEvent">Change event name.</param>
		public List<IItemLoot> LoadByChangeEventName(string changeEvent)
		{
			List<IItemLoot> itemLootList = new List<IItemLoot>();
			
			foreach (ItemLootMessage itemLootMessage in ItemLoots)
			{
				if (itemLootMessage.changeEvent == changeEvent)
				{
					itemLootList.Add(new ItemLoot(itemLootMessage));
				}
			}
			
			return itemLootList;
		}

		/// <summary>
		/// Return collection of ItemLootMessage objects in the ItemLootList.
		/// </summary>
		/// <value>Collection of ItemLootMessage objects.</value>
		public ICollection ItemLoots
		{
			// Live view of the dictionary values; changing the dictionary while iterating this
			// throws.
			get { return this.Data.data.Values; }
		}
	}
}
