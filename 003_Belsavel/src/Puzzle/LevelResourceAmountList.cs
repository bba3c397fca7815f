/*
 * Maps level ids to LevelResourceAmount entries built from a LevelResourceAmountListMessage and
 * answers lookups by id. A lazily created static Instance offers one shared list.
 * HandleDataUpdated rebuilds the whole map, while SetLevelResourceAmountForLevelId edits one entry
 * or adds it.
 */
using UnityEngine;
using System.Collections.Generic;
using Facebook.MiniJSON;
using Belsavel.Core;

namespace Belsavel.Puzzle
{
	public class LevelResourceAmountList : Belsavel.Core.GameContextModel<LevelResourceAmountListMessage>
	{
		public const string kLevelResourceAmountListPropertyName = "LevelResourceAmountList";

		static LevelResourceAmountList _instance;

		Dictionary<int, LevelResourceAmount> _levelIdToResourceAmountMap = new Dictionary<int, LevelResourceAmount>();
		
		public LevelResourceAmountList()
		{
		}
		
		public LevelResourceAmountList(LevelResourceAmountListMessage message)
		{
			HandleDataUpdated(message);
		}
		
		public static LevelResourceAmountList Instance
		{
			get
			{
				if (_instance == null)
				{
					// Instance starts empty; lists built with the message constructor are separate
					// objects and don't become Instance.
					_instance = new LevelResourceAmountList();
				}
				
				return _instance;
			}

		}

		protected override void HandleDataUpdated(LevelResourceAmountListMessage data)
		{
			// Clearing first means null data or a null values array leaves an empty map, not stale
			// entries.
			_levelIdToResourceAmountMap.Clear();

			if (data == null || data.values == null)
			{
				return;
			}

			for (int i = 0; i < data.values.Length; i++)
			{
				var message = data.values[i];
				var resourceAmount = new LevelResourceAmount(message);
				// With duplicate level ids, the later message in the array replaces the earlier
				// one.
				_levelIdToResourceAmountMap[resourceAmount.LeveLId] = resourceAmount;
			}
		}
		
		public LevelResourceAmount LevelResourceAmountForLevelId(int levelId)
		{
			if (_levelIdToResourceAmountMap.ContainsKey(levelId))
			{
				return _levelIdToResourceAmountMap[levelId];
			}

			return null;
		}

		public int ResourceAmountForLevelId(int levelId)
		{
			if (_levelIdToResourceAmountMap.ContainsKey(levelId))
			{
				return _levelIdToResourceAmountMap[levelId].ResourceAmount;
			}
			
			// Missing levels read as 0, which can't be told apart from a stored amount of 0.
			return 0;
		}
		
		public void SetLevelResourceAmountForLevelId(int levelId, int resourceAmount)
		{
			if (_levelIdToResourceAmountMap.ContainsKey(levelId))
			{
				_levelIdToResourceAmountMap[levelId].ResourceAmount = resourceAmount;
			}
			else
			{
				// The new message sets only levelId and resourceAmount; it lives only in the map,
				// so the next HandleDataUpdated drops it.
				var amountToSet = new LevelResourceAmount(new LevelResourceAmountMessage(){ levelId = levelId, resourceAmount = resourceAmount });
				_levelIdToResourceAmountMap[amountToSet.LeveLId] = amountToSet;
			}
		}

	}
}
