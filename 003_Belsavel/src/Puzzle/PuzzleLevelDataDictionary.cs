using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game.LimitedTimeEvents;
using Belsavel.Gate;
using Belsavel.Levels;

namespace Belsavel.Puzzle
{
	/// <summary>
	/// The level graph from the "LevelDatas" game context property: each level names its parents
	/// and children. A level is unlocked once it has progress, or, unless a gate not passed yet
	/// stands at it, once a parent is beaten or when it has no parent at all. A level's page is its
	/// world; levels on a limited-time event's world are event levels, the others make up the normal world.
	/// </summary>
	public class PuzzleLevelDataDictionary : GameContextModel<ILevelDataDictionaryMessage, PuzzleLevelDataDictionary>, IPuzzleLevelDataDictionary
	{
		public ILevelDataMessage this[int levelId]
		{
			get
			{
				object levelData = null;
				if (Levels != null)
				{
					Levels.TryGetValue(levelId, out levelData);
				}
				return levelData as ILevelDataMessage;
			}
		}

		private Dictionary<int, object> Levels
		{
			get { return Data != null && Data.LevelDataDictionary != null ? Data.LevelDataDictionary.data : null; }
		}

		public bool LevelDataExists(int levelId)
		{
			return this[levelId] != null;
		}

		public List<int> AllLevelIds()
		{
			var ids = Levels != null ? new List<int>(Levels.Keys) : new List<int>();
			ids.Sort();
			return ids;
		}

		public bool IsUnlocked(int levelId, IPuzzleLevelProgressDictionary levelProgress)
		{
			if (levelProgress != null && levelProgress.HasProgress(levelId))
			{
				return true;
			}
			if (GateManager.Instance.IsLockedByGate(levelId))
			{
				return false;
			}
			var levelData = LevelData(levelId);
			if (levelData == null)
			{
				return false;
			}
			if (levelData.parentIds == null || levelData.parentIds.Count == 0)
			{
				return true;
			}
			foreach (int parentId in levelData.parentIds)
			{
				if (IsBeaten(parentId, levelProgress))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The unlocked normal-world levels not beaten yet, highest first; when every unlocked level
		/// is beaten, the highest beaten one. Never empty: level 1 stands in when nothing is known.
		/// </summary>
		public List<int> FurthestLevels(IPuzzleLevelProgressDictionary levelProgress)
		{
			var furthest = new List<int>();
			int highestUnlocked = 0;
			foreach (int levelId in AllLevelIds())
			{
				if (!IsUnlocked(levelId, levelProgress) || IsEventLevel(levelId))
				{
					continue;
				}
				highestUnlocked = System.Math.Max(highestUnlocked, levelId);
				if (!IsBeaten(levelId, levelProgress))
				{
					furthest.Add(levelId);
				}
			}
			if (furthest.Count == 0)
			{
				furthest.Add(highestUnlocked > 0 ? highestUnlocked : 1);
			}
			furthest.Sort((a, b) => b.CompareTo(a));
			return furthest;
		}

		public int FurthestLevelInNormalWorld(IPuzzleLevelProgressDictionary levelProgress)
		{
			foreach (int levelId in FurthestLevels(levelProgress))
			{
				var levelData = LevelData(levelId);
				if (levelData == null || !IsEventLevel(levelId))
				{
					return levelId;
				}
			}
			int highest = 0;
			foreach (int levelId in AllLevelIds())
			{
				var levelData = LevelData(levelId);
				if (!IsEventLevel(levelId) && IsUnlocked(levelId, levelProgress))
				{
					highest = levelId;
				}
			}
			return highest > 0 ? highest : 1;
		}

		public int HighestRegularLevelId()
		{
			int highest = 0;
			foreach (int levelId in AllLevelIds())
			{
				var levelData = LevelData(levelId);
				if (levelData != null && !IsEventLevel(levelId))
				{
					highest = levelId;
				}
			}
			return highest;
		}

		private bool IsEventLevel(int levelId)
		{
			var levelData = LevelData(levelId);
			return levelData != null && Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventUtil.IsLimitedTimeEventWorld(levelData.pageId);
		}

		private LevelDataMessage LevelData(int levelId)
		{
			var levelData = this[levelId];
			return levelData != null ? levelData.LevelData : null;
		}

		private static bool IsBeaten(int levelId, IPuzzleLevelProgressDictionary levelProgress)
		{
			if (levelProgress == null)
			{
				return false;
			}
			var progress = levelProgress.LevelProgressForLevel(levelId);
			return progress != null && progress.LevelProgress != null && progress.LevelProgress.stars > 0;
		}
	}
}
