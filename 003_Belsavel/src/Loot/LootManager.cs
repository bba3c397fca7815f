/*
 * Rolling runs in two steps: SelectLootForItemLootEntries fills a LootDropsForItemLoot, and
 * afterwards that result is counted by drop id or given out. Each pool is rolled on its own hash
 * key, built from the prefix, the entry key and the pool key joined with colons. A pool adds at
 * most one drop to the output list, so an entry can yield between zero drops and one per pool.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Rewards;

namespace Belsavel.Loot
{
	/// <summary>
	/// Rolls loot: each loot entry names loot pools, and each pool picks one drop by weight from a
	/// hash of the event (so the same event always gives the same loot). Given drops are counted in
	/// the user's loot tracking and their rewards handed to the loot drop handler.
	/// </summary>
	public class LootManager : ILootManager
	{
		private static LootManager _instance;
		private readonly ILootDropHandlerFactory _dropHandlerFactory = new LootDropHandlerFactory();

		/// <summary>Drops that win their pool whenever they are valid (set from debug tools).</summary>
		public readonly HashSet<int> forcedLootDropIds = new HashSet<int>();

		public static LootManager Instance
		{
			get { return _instance ?? (_instance = new LootManager()); }
		}

		/// <summary>The newest manager is the one the loot pools find in the registry.</summary>
		public LootManager()
		{
			// Each new manager registers itself, including the one the Instance getter creates on
			// first use.
			Registry<ILootManager>.Instance.Register(this);
		}

		public Dictionary<int, int> FindLootDropIdsForLootDrops(LootDropsForItemLoot lootDropsForItemLoot, ILootDropChangeEvent lootDropChangeEvent)
		{
			var counts = new Dictionary<int, int>();
			foreach (int itemLootId in lootDropsForItemLoot.ItemLootIds)
			{
				foreach (ILootDrop drop in lootDropsForItemLoot.LootDrops(itemLootId))
				{
					int count;
					// A missing id leaves count at 0, so its first drop stores 1; drops with ids
					// 5, 5, 7 give {5: 2, 7: 1}.
					counts.TryGetValue(drop.LootDropId, out count);
					counts[drop.LootDropId] = count + 1;
				}
			}
			return counts;
		}

		public void GiveRewardsForLootDrops(LootDropsForItemLoot lootDropsForItemLoot, ILootDropChangeEvent lootDropChangeEvent)
		{
			foreach (int itemLootId in lootDropsForItemLoot.ItemLootIds)
			{
				// Rewards are gathered per item loot, so the handler gets one call per item loot
				// with that item loot's id.
				var rewards = new List<IRewardDescriptor>();
				foreach (ILootDrop drop in lootDropsForItemLoot.LootDrops(itemLootId))
				{
					IRewardDescriptor reward = drop.GetReward();
					if (reward != null)
					{
						rewards.Add(reward);
					}
					// The roll is tracked even when the drop has no reward.
					TrackRoll(drop.LootDropId);
				}
				if (rewards.Count > 0)
				{
					_dropHandlerFactory.ApplyReward(rewards, lootDropChangeEvent, itemLootId);
				}
			}
		}

		public void SelectLootForLootEntries(List<string> lootEntryKeys, string hashStringPrefix, List<ILootDrop> outLootDropIds, long now)
		{
			foreach (string key in lootEntryKeys)
			{
				SelectLootForLootEntry(key, hashStringPrefix, outLootDropIds, now);
			}
		}

		public void SelectLootForLootEntry(string lootEntryKey, string hashStringPrefix, List<ILootDrop> outLootDrops, long now)
		{
			LootEntryMessage entry = LootEntryList.Instance.LoadByEntryKey(lootEntryKey);
			if (entry == null || entry.lootPoolKeys == null)
			{
				return;
			}
			int level = Singleton<UserInfo>.Instance.Level;
			// A maxLevel of 0 means no upper bound; level 12 passes minLevel 5 with maxLevel 0.
			if (level < entry.minLevel || (entry.maxLevel > 0 && level > entry.maxLevel))
			{
				return;
			}
			foreach (string poolKey in entry.lootPoolKeys)
			{
				LootPoolMessage poolMessage = LootPoolList.Instance.LoadByDropKey(poolKey);
				if (poolMessage == null)
				{
					continue;
				}
				// With prefix "p", entry "e" and pool "k" the key is "p:e:k".
				ILootDrop drop = new LootPool(poolMessage).SelectReward(hashStringPrefix + ":" + lootEntryKey + ":" + poolKey, now);
				if (drop != null)
				{
					outLootDrops.Add(drop);
				}
			}
		}

		public void SelectLootForItemLootEntries(List<ItemLootEntry> itemLootEntries, string hashStringPrefix, LootDropsForItemLoot outLootDrops, long now)
		{
			foreach (ItemLootEntry itemLootEntry in itemLootEntries)
			{
				// Adding the item loot id to the prefix gives the same entry different rolls under
				// different item loots. LootDrops creates the list on demand, so the id is listed
				// even if nothing drops.
				SelectLootForLootEntry(itemLootEntry.lootEntryKey, hashStringPrefix + ":" + itemLootEntry.itemLootId, outLootDrops.LootDrops(itemLootEntry.itemLootId), now);
			}
		}

		public bool ShouldForceLootDrop(ILootDrop lootDrop)
		{
			return lootDrop != null && forcedLootDropIds.Contains(lootDrop.LootDropId);
		}

		public bool ShouldForceLootDrop(ILootDropMessage lootDrop)
		{
			return lootDrop != null && lootDrop.BaseLootDrop() != null && forcedLootDropIds.Contains(lootDrop.BaseLootDrop().id);
		}

		private static void TrackRoll(int lootDropId)
		{
			UserLootTrackingList tracking = UserLootTrackingList.Instance;
			if (!tracking.HasData())
			{
				return;
			}
			UserLootTrackingMessage message = tracking.LoadByDropId(lootDropId);
			// The first roll of a drop is stored as 1; later rolls add one to numRolled.
			tracking.UpdateOrAddUserLootTracking(new UserLootTrackingMessage(lootDropId, message == null ? 1 : message.numRolled + 1));
		}
	}
}
