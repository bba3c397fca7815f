/*
 * Stands in for a real bot by doing nothing. Each flag reads false, the seed reads 0, and Brain
 * and RuleLoader read null. Setters drop their values, the trial methods are empty, and
 * ShouldContinueTrial returns false, so a trial loop ends at once.
 */
namespace Belsavel.AutoPlay
{
	public class NullAutoPlayBot : IAutoPlayBot
	{
		public NullAutoPlayBot()
		{
		}

		public bool AutoPlayEnabled
		{
			get { return false; }
			set {}
		}

		public bool DisableAnimations
		{
			get { return false; }
			set {}
		}

		public bool SpeedThroughEnabled
		{
			get { return false; }
			set {}
		}

		public int LevelSeedForCurrentGame
		{
			get { return 0; }
		}

		public IAutoPlayBotBrain Brain
		{
			get { return null; }
			set {}
		}

		public IAutoPlayBotRuleLoader RuleLoader
		{
			get { return null; }
			set {}
		}

		public void StartTrial(int totalNumberOfGameIterations, string rulesFilename)
		{
		}

		public bool ShouldContinueTrial()
		{
			return false;
		}

		public void CompleteOneGameIteration(IAutoPlayBotGameResults gameResults)
		{
		}

		public void CompleteTrial()
		{
		}
	}
}
