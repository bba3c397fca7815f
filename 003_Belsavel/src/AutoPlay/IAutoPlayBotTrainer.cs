/*
 * Takes game results as feedback and saves the resulting rules.
 */
namespace Belsavel.AutoPlay {
	public interface IAutoPlayBotTrainer {
		void IncorporateFeedback (IAutoPlayBotGameResults results);
		void SaveRules ();
	}
}
