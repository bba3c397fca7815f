/*
 * Tutorial action loaded from a message. It has start and end callbacks, exit and loading checks,
 * a delay in milliseconds and a revert flag.
 */
namespace Belsavel.Tutorials
{
	public interface ITutorialAction
	{
		bool RevertsOnEnded { get; }
		int DelayMs { get; }

		void LoadFromMessage( TutorialActionMessage message );
		void OnActionStarted();
		void OnActionEnded();
		bool IsExitConditionMet();
		bool IsFinishedLoading();
	}
}
