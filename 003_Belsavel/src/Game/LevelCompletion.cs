/*
 * Ends a level by asking the game's win condition whether the goal was reached, rather than
 * trusting the caller's flags. A win plays the win music first. Either way, a
 * LevelCompletionViewController is filled from the game's score, stars, level data and replay
 * state and then presented.
 */
using System.Collections.Generic;
using Belsavel.Audio;
using UnityEngine;

namespace Belsavel.Game {
	public class LevelCompletion
	{
		public const string BG_LEVEL_WIN = "sfx_level_win.wav";
		public AppPuzzleGame game;

		public LevelCompletion(AppPuzzleGame game)
		{
			this.game = game;
		}

		public void DoLevelCompletion(bool wonNewLevel, bool newHighScore, List<int> babiesAcquired)
		{
			// On a loss, wonNewLevel, newHighScore and babiesAcquired are ignored.
			bool goalAccomplished = game.WinCondition.ReachedGoal();
			
			if (goalAccomplished)
			{
				WinLevel(wonNewLevel, newHighScore, babiesAcquired);
			}
			else
			{
				LoseLevel();
			}
		}
		
		private void WinLevel(bool wonNewLevel, bool newHighScore, List<int> babiesAcquired)
		{
			AudioController.Instance.PlayBGMusic(BG_LEVEL_WIN, true, false);
			ShowLevelCompletionUI(true, wonNewLevel, newHighScore, babiesAcquired);
		}
		
		private void LoseLevel()
		{	
			ShowLevelCompletionUI(false, false, false, null);
		}

		public void ShowLevelCompletionUI(bool won, bool wonNewLevel, bool newHighScore, List<int> babiesAcquired)
		{
			var levelController = new LevelCompletionViewController();
			levelController.appLevelData = game.levelData;
			levelController.stars = game.ScoreCalculator.Stars;
			levelController.levelWon = won;
			levelController.newHighScore = newHighScore;
			levelController.score = game.ScoreCalculator.Score;
			levelController.enableReplayButton = game.ReplayButtonEnabled();
			levelController.newLevelWon = wonNewLevel;
			levelController.currentLevelId = game.levelData.levelData.levelId;
			levelController.impossibleGame = game.impossibleGame;
			// Babies are dropped for a loss even when a caller passes a list directly.
			levelController.babiesAcquired = won ? babiesAcquired : null;

			LevelCompletionViewController.Present(levelController);
		}
	}
}
