/*
 * Counts items by item id on the shared board and in board storage, and merges the two tallies
 * into one dictionary keyed by item id.
 */
using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.CellBoard
{
	public static class CellBoardUtils
	{
		public static Dictionary<int, int> GetOnAndOffBoardItemCounts()
		{
			var counts = GetOnBoardItemCounts();
			var offBoardCounts = GetOffBoardItemCounts();

			// Adds each storage count onto the board tally; TryGetValue leaves count at 0 for ids
			// not on the board, so board {5:2} plus storage {5:3, 7:1} gives {5:5, 7:1}.
			foreach (var kv in offBoardCounts)
			{
				var itemId = kv.Key;
				var count = 0;
				counts.TryGetValue(itemId, out count);
				counts[itemId] = count + kv.Value;
			}

			return counts;
		}

		public static Dictionary<int, int> GetOnBoardItemCounts()
		{
			var counts = new Dictionary<int, int>();

			foreach (ICellMessage cell in SharedBoard.Instance.Cells)
			{
				if (cell.BaseCell.IsUnderConstruction() || cell.BaseCell.IsBeingBuilt())
				{
					// don't count these cells
					continue;
				}

				var itemId = cell.BaseCell.itemId;
				// Cells whose item id is 0 or below add no entry.
				if (itemId <= 0)
				{
					continue;
				}

				if (!counts.ContainsKey(itemId))
				{
					counts[itemId] = 0;
				}

				counts[itemId]++;
			}

			return counts;
		}

		public static Dictionary<int, int> GetOffBoardItemCounts()
		{
			var counts = new Dictionary<int, int>();

			foreach (var userItem in BoardStorageManager.Instance.UserItems.Values)
			{
				var itemTypeId = userItem.itemId;
				if (!counts.ContainsKey(itemTypeId))
				{
					counts[itemTypeId] = 0;
				}

				counts[itemTypeId] += userItem.count;
			}

			return counts;
		}
	}
}
