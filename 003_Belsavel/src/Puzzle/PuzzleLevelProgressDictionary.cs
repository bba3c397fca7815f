using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.Levels;

namespace Belsavel.Puzzle
{
	/// <summary>
	/// The player's progress per level (high score, stars) from the "UserInfo" game context
	/// property. A level with an entry is unlocked; one with stars is beaten.
	/// </summary>
	public class PuzzleLevelProgressDictionary : GameContextModel<IPuzzleUserInfoMessage, PuzzleLevelProgressDictionary>, IPuzzleLevelProgressDictionary
	{
		public delegate void LevelProgressUpdatedHandler(int levelId);

		public static event LevelProgressUpdatedHandler OnLevelProgressUpdated;

		private ILevelProgressFactory _levelProgressFactory;

		public ILevelProgressFactory LevelProgressFactory
		{
			get { return _levelProgressFactory ?? (_levelProgressFactory = new AppLevelProgressFactory()); }
			set { _levelProgressFactory = value; }
		}

		private Dictionary<int, object> Progress
		{
			get
			{
				var message = Data != null ? Data.PuzzleUserInfo : null;
				if (message == null)
				{
					return null;
				}
				if (message.levelProgress == null)
				{
					message.levelProgress = new LevelProgressDictionaryMessage();
				}
				return message.levelProgress.data;
			}
		}

		public ILevelProgressMessage LevelProgressForLevel(int levelId)
		{
			object progress = null;
			if (Progress != null)
			{
				Progress.TryGetValue(levelId, out progress);
			}
			return progress as ILevelProgressMessage;
		}

		public bool HasProgress(int levelId)
		{
			return LevelProgressForLevel(levelId) != null;
		}

		public bool HasBeatenLevel(int levelId)
		{
			return StarsForLevel(levelId) > 0;
		}

		public int StarsForLevel(int levelId)
		{
			var progress = LevelProgressForLevel(levelId);
			return progress != null && progress.LevelProgress != null ? progress.LevelProgress.stars : 0;
		}

		/// <summary>
		/// Keeps the best score and the most stars ever reached on the level.
		/// </summary>
		public void UpdateLevelProgressForLevel(int levelId, int score, int stars)
		{
			if (Progress == null)
			{
				return;
			}
			var progress = LevelProgressForLevel(levelId);
			if (progress == null)
			{
				progress = LevelProgressFactory.MakeLevelProgress();
				Progress[levelId] = progress;
			}
			var levelProgress = progress.LevelProgress;
			levelProgress.highScore = System.Math.Max(levelProgress.highScore, score);
			levelProgress.stars = System.Math.Max(levelProgress.stars, stars);
			RaiseUpdated(levelId);
		}

		public void DeleteLevelProgressForLevel(int levelId)
		{
			if (Progress != null && Progress.Remove(levelId))
			{
				RaiseUpdated(levelId);
			}
		}

		/// <summary>
		/// Gives an empty entry to every level the level data marks as unlocked but that has none
		/// yet (the children of beaten levels).
		/// </summary>
		public void UnlockLevels(IPuzzleLevelDataDictionary levelDatas)
		{
			if (Progress == null || levelDatas == null)
			{
				return;
			}
			foreach (int levelId in levelDatas.AllLevelIds())
			{
				if (!HasProgress(levelId) && levelDatas.IsUnlocked(levelId, this))
				{
					Progress[levelId] = LevelProgressFactory.MakeLevelProgress();
					RaiseUpdated(levelId);
				}
			}
		}

		private static void RaiseUpdated(int levelId)
		{
			if (OnLevelProgressUpdated != null)
			{
				OnLevelProgressUpdated(levelId);
			}
		}
	}
}
