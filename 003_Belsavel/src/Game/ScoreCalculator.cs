using System;
using System.Collections.Generic;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
	[Serializable]
	public class ScoreCalculator : IScoreCalculator
	{
		public static event Action<int> ScoreUpdated;

		/// <summary>
		/// ScoreUpdated is raised without a null check, so at least one handler must be subscribed.
		/// </summary>
		public static void TriggerScoreUpdatedForType(ScoreType scoreType)
		{
			ScoreCalculator.ScoreUpdated(Singleton<AppConstants>.Instance.ScoreForScoreType(scoreType));
		}

		public static void TriggerScoreUpdated(int score)
		{
			ScoreCalculator.ScoreUpdated (score);
		}

		List<int> _targetScores;

		/// <summary>
		/// Initialize adds another subscription on every call. Call Reset before setting up again,
		/// or each update is counted twice.
		/// </summary>
		public void SetupForLevel(AppLevelMessage message)
		{
			Initialize();
			Score = 0;

			_targetScores = new List<int>(message.targetScores);
			// Sorted ascending so Stars can stop at the first target not yet reached.
			_targetScores.Sort();
		}

		public int Score
		{
			get;
			set;
		}

		/// <summary>
		/// Counts the targets reached. For targets 1000, 2000, 3000 and Score 2500 the result is 2.
		/// Once every target is met it returns 3, whatever the number of targets.
		/// </summary>
		public int Stars
		{
			get {
				for(int i=0 ; i<_targetScores.Count ; ++i)
				{
					if(Score < _targetScores[i])
						return i;
				}

				return 3;
			}
		}

		public void Initialize()
		{
			ScoreCalculator.ScoreUpdated += OnScoreUpdate;
		}

		public void Reset()
		{
			ScoreCalculator.ScoreUpdated -= OnScoreUpdate;
		}

		public enum ScoreType
		{
			None 				= 0,
			Boost				= 1,
			NormalRemoval		= 2, // e.g. 3-match
			PropertyDamage		= 3, // e.g. bubble, on edibles but not destroyed (10-match too)
			PropertyRemoval		= 4, // e.g. bubble, on edibles and destroyed
			Recipe				= 5, // e.g. removal of edible -- recipe, delivered when spawned
			RecipeProperty		= 6, // e.g. removal of edible -- recipe, NOT delivered when spawned
			Special				= 7, // special tile
			EndGameBonusMove	= 8, // an unused move converted to score at the end of game
			BlastRemoval		= 9, // Blasters, Zappers, Bombs
		}

		public List<int> TargetScores()
		{
			return _targetScores;
		}

		public void OnScoreUpdate(int score)
		{
			Score += score;
			AppGameController.TriggerPuzzleGameUpdated();
		}
	}
}
