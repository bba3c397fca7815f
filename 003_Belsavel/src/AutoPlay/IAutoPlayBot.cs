/*
 * Describes automated play trials, with toggles for auto play, animations and speed, a swappable
 * brain and rule loader, and calls that start, advance and finish a trial.
 */
namespace Belsavel.AutoPlay {
	public interface IAutoPlayBot {
		bool AutoPlayEnabled {
			get;
			set;
		}
		
		bool DisableAnimations {
			get;
			set;
		}
		
		bool SpeedThroughEnabled {
			get;
			set;
		}
		
		/// <summary>
		/// Read-only; exposes the level seed of the current game.
		/// </summary>
		int LevelSeedForCurrentGame {
			get;
		}
		
		IAutoPlayBotBrain Brain {
			get;
			set;
		}
		
		IAutoPlayBotRuleLoader RuleLoader {
			get;
			set;
		}
		
		void StartTrial (int totalNumberOfGameIterations, string rulesFilename);
		bool ShouldContinueTrial ();
		void CompleteOneGameIteration (IAutoPlayBotGameResults gameResults);
		void CompleteTrial ();
	}
}
