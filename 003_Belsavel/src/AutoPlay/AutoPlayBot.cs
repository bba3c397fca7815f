namespace Belsavel.AutoPlay
{
	/// <summary>
	/// The results of one game or training interval that a bot or trainer learns from.
	/// </summary>
	public interface IAutoPlayBotGameResults
	{
	}

	/// <summary>
	/// How one bot-played puzzle game ended.
	/// </summary>
	public class AutoPlayBotPuzzleGameResults : IAutoPlayBotGameResults
	{
		public bool wonGame;
		public int movesMade;

		public AutoPlayBotPuzzleGameResults(bool wonGame, int movesMade)
		{
			this.wonGame = wonGame;
			this.movesMade = movesMade;
		}
	}

	/// <summary>
	/// The bot that plays a trial: a number of games in a row, using the rules from a rules file.
	/// The game iteration doubles as the level seed, so a trial is reproducible.
	/// </summary>
	public class AutoPlayBot : IAutoPlayBot
	{
		public bool AutoPlayEnabled { get; set; }
		public bool DisableAnimations { get; set; }
		public bool SpeedThroughEnabled { get; set; }
		public IAutoPlayBotBrain Brain { get; set; }
		public IAutoPlayBotRuleLoader RuleLoader { get; set; }

		public int TotalNumberOfGameIterations { get; private set; }
		public int CurrentGameIteration { get; private set; }
		/// <summary>
		/// Deliberately poor moves made in the current game.
		/// </summary>
		public int NumRandomMovesMade { get; set; }

		public int LevelSeedForCurrentGame
		{
			get { return CurrentGameIteration; }
		}

		public void StartTrial(int totalNumberOfGameIterations, string rulesFilename)
		{
			TotalNumberOfGameIterations = totalNumberOfGameIterations;
			CurrentGameIteration = 0;
			NumRandomMovesMade = 0;
			AutoPlayEnabled = true;
			if (RuleLoader != null)
			{
				RuleLoader.RulesFileName = rulesFilename;
				RuleLoader.LoadRules();
			}
		}

		public bool ShouldContinueTrial()
		{
			return CurrentGameIteration < TotalNumberOfGameIterations;
		}

		public void CompleteOneGameIteration(IAutoPlayBotGameResults gameResults)
		{
			CurrentGameIteration++;
			NumRandomMovesMade = 0;
		}

		public void CompleteTrial()
		{
			AutoPlayEnabled = false;
		}
	}
}
