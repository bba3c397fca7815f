using System;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.Levels;
using Belsavel.Puzzle;
using Belsavel.Currency;
using Belsavel.UI;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    public class KingOfTheHillLevelProgressViewController : IKingOfTheHillLevelDialogProgressViewController
	{
		protected int _currentLevelId;
		protected int[] _levelIdsInWorld;
		/// <summary>
		/// Row n-1 lists the holder slots used when a world has n levels. Every row stays within
		/// slots 0 to 6, so layouts are spread symmetrically over seven holders.
		/// </summary>
		protected int[][] _progressNodeIndexes;
		
		public KingOfTheHillLevelProgressViewController(int currentLevelId, int[] levelIdsInWorld)
		{
			_currentLevelId = currentLevelId;
			_levelIdsInWorld = levelIdsInWorld;
			
            // Example: a world of 3 levels uses row 2, {0, 3, 6}. Levels 0, 1 and 2 land in
            // holders 0, 3 and 6.
            _progressNodeIndexes = new int [5][];
            _progressNodeIndexes[0] = new [] { 3 };
            _progressNodeIndexes[1] = new [] { 0, 6 };
            _progressNodeIndexes[2] = new [] { 0, 3, 6 };
            _progressNodeIndexes[3] = new [] { 0, 2, 4, 6 };
            _progressNodeIndexes[4] = new [] { 0, 1, 3, 5, 6 };
		}
	
		public void SetupLevelProgressNodes(GameObject[] levelProgressViewHolders)
		{
			int numberOfNodes = _levelIdsInWorld.Length;
			
			// An empty world touches no holders. Worlds with more than 5 levels are clamped to the
			// 5-node layout, so levels after the fifth get no node.
			if (numberOfNodes < 1)
			{
				return;
			}
			else if (numberOfNodes > _progressNodeIndexes.Length)
			{
				numberOfNodes = _progressNodeIndexes.Length;
			}
			
			var progressNodeIndexForWorld = _progressNodeIndexes[numberOfNodes - 1];
			
			for (int i = 0; i < numberOfNodes; i++)
			{
				// A for-loop variable is shared across iterations. The lambda below may run later,
				// so it needs its own copy of the index.
				var iSnapshot = i;
				var progressNodeIndex = progressNodeIndexForWorld[i];
				
				// Holder arrays shorter than seven entries silently drop the nodes that fall
				// outside them.
				if(progressNodeIndex >= levelProgressViewHolders.Length)
				{
					continue;
				}
				
				KingOfTheHillLevelDialogProgressView progressView = 
					levelProgressViewHolders [progressNodeIndex].GetComponentInChildren<KingOfTheHillLevelDialogProgressView>();
				
				if (progressView == null)
				{
					// Configuration waits until the prefab has loaded, so these nodes may appear
					// after the method returns.
					AppPrefabLoader.InstantiateOnObject (
						levelProgressViewHolders [progressNodeIndex], 
						"KOHLevelProgressView", 
						(loadedObject) => 
						{ 
							progressView = loadedObject.GetComponent<KingOfTheHillLevelDialogProgressView>();
					        // Index is the level's position in _levelIdsInWorld, not the holder
					        // slot it was placed in.
					        progressView.Index = iSnapshot;
							progressView.Configure(this);
						});
				}
				else
				{
					progressView.Index = iSnapshot;
					progressView.Configure(this);
				}
			}
		}

		public bool IsLevelCompleted(int index)
		{
			// Status is decided by id order alone. Example: ids {10, 11, 12} with current 11 means
			// index 0 is completed, index 1 is available and current, and index 2 is neither.
			return _levelIdsInWorld[index] < _currentLevelId;
		}
		
		public virtual bool IsLevelFailed(int index)
		{
			return false;
		}

		public bool IsLastLevel(int index)
		{
			// Uses the full level count, even when SetupLevelProgressNodes clamped the node count
			// to 5.
			return index == (_levelIdsInWorld.Length - 1);
		}
		public bool IsLevelAvailable(int index)
		{
			return _levelIdsInWorld[index] <= _currentLevelId;
		}
		
		public bool IsCurrentLevel(int index)
		{
			return _levelIdsInWorld[index] == _currentLevelId;
		}

		public string LevelDisplayId(int index)
		{
			// Looks up the level's display string from the shared level data dictionary, keyed by
			// the level id.
			return GameContextModel<ILevelDataDictionaryMessage, PuzzleLevelDataDictionary>.Instance [_levelIdsInWorld[index]].LevelData.displayString;
		}
	}
}
