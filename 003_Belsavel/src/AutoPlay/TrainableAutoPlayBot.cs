/*
 * Wraps an AutoPlayBot, forwarding flags, brain, rule loader and trial control to it, and adds
 * training intervals on top. Each finished game adds its moves and any win to interval counters.
 * After numberOfGamesPerTrainingInterval games, the averages go to the trainer as an
 * AutoPlayBotWinRateResults and the counters reset. StartTrial also resets the counters, and
 * CompleteTrial asks the trainer to save its rules.
 */
using UnityEngine;

namespace Belsavel.AutoPlay
{
	public class TrainableAutoPlayBot : IAutoPlayBot
	{
		private const int kMaxMovesAllowed = 200;

		private AutoPlayBot _autoPlayBot;
		private IAutoPlayBotTrainer _autoPlayBotTrainer;
		private int _numberOfGamesPerTrainingInterval;
		private int _currentGameIterationForTrainingInterval;
		private int _numberOfWinsForTrainingInterval;
		private int _numberOfMovesForTrainingInterval;

		public TrainableAutoPlayBot(int numberOfGamesPerTrainingInterval, IAutoPlayBotTrainer trainer)
		{
			_autoPlayBot = new AutoPlayBot();
			_numberOfGamesPerTrainingInterval = numberOfGamesPerTrainingInterval;
			_autoPlayBotTrainer = trainer;
		}

		public bool AutoPlayEnabled 
		{
			get { return _autoPlayBot.AutoPlayEnabled; }
			set { _autoPlayBot.AutoPlayEnabled = value; }
		}

		public bool DisableAnimations
		{
			get { return _autoPlayBot.DisableAnimations; }
			set { _autoPlayBot.DisableAnimations = value; }
		}

		public bool SpeedThroughEnabled
		{
			get { return _autoPlayBot.SpeedThroughEnabled; }
			set { _autoPlayBot.SpeedThroughEnabled = value; }
		}

		public IAutoPlayBotBrain Brain
		{
			get { return _autoPlayBot.Brain; }
			set { _autoPlayBot.Brain = value; }
		}

		public IAutoPlayBotRuleLoader RuleLoader 
		{
			get { return _autoPlayBot.RuleLoader; }
			set { _autoPlayBot.RuleLoader = value; }
		}

		public int LevelSeedForCurrentGame
		{
			// The seed is the game's position inside the current interval, so every interval plays
			// seeds 0, 1, …, N-1 in the same order.
			get { return _currentGameIterationForTrainingInterval; }
		}

		public void StartTrial(int totalNumberOfGameIterations, string rulesFileName)
		{
			_autoPlayBot.StartTrial(totalNumberOfGameIterations, rulesFileName);
			// Runs after the wrapped start so a new trial never inherits a part-finished interval.
			ResetAllCounters();
		}

		public bool ShouldContinueTrial()
		{
			return _autoPlayBot.ShouldContinueTrial();
		}

		public void CompleteOneGameIteration(IAutoPlayBotGameResults gameResults)
		{
			// The wrapped bot is updated first, so the Remaining figure logged below already
			// counts this game.
			_autoPlayBot.CompleteOneGameIteration(gameResults);

			// Only AutoPlayBotPuzzleGameResults are accepted; any other result type throws
			// InvalidCastException.
			var autoPlayBotPuzzleGameResults = (AutoPlayBotPuzzleGameResults) gameResults;
			_currentGameIterationForTrainingInterval++;
			_numberOfMovesForTrainingInterval += autoPlayBotPuzzleGameResults.movesMade;
			if (autoPlayBotPuzzleGameResults.wonGame)
			{
				_numberOfWinsForTrainingInterval++;
			}
			if (_currentGameIterationForTrainingInterval >= _numberOfGamesPerTrainingInterval)
			{
				// Example: an interval of 10 games with 7 wins and 340 moves gives a win rate of
				// 0.7 and 34 average moves.
				var winRateForInterval = (float)_numberOfWinsForTrainingInterval / (float)_numberOfGamesPerTrainingInterval;
				var movesForInterval = (float)_numberOfMovesForTrainingInterval / (float)_numberOfGamesPerTrainingInterval;
				Debug.Log("Finished Training Interval WinRate=" + winRateForInterval + ", Remaining=" + (_autoPlayBot.TotalNumberOfGameIterations - _autoPlayBot.CurrentGameIteration));
				var gameResultsForWeightRequest = new AutoPlayBotWinRateResults(winRateForInterval, movesForInterval); 
				_autoPlayBotTrainer.IncorporateFeedback(gameResultsForWeightRequest);

				// Clearing here also restarts the seed sequence for the next interval.
				ResetAllCounters();
			}
		}

		public void CompleteTrial()
		{
			_autoPlayBotTrainer.SaveRules();
			Debug.Log("Training completed");
		}

		private void ResetAllCounters()
		{
			_currentGameIterationForTrainingInterval = 0;
			_numberOfWinsForTrainingInterval = 0;
			_numberOfMovesForTrainingInterval = 0;
		}
	}
}
