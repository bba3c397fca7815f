namespace Belsavel.Tutorials.Actions
{
	/// <summary>
	/// Base of the tutorial actions built from a TutorialActionMessage: keeps the delay and revert
	/// settings; by default an action is loaded at once and its exit condition is met at once.
	/// </summary>
	public abstract class TutorialAction : ITutorialAction
	{
		public bool RevertsOnEnded { get; private set; }

		public int DelayMs { get; private set; }

		public virtual void LoadFromMessage(TutorialActionMessage message)
		{
			DelayMs = message.delayMs;
			RevertsOnEnded = message.revertsOnEnded;
		}

		public abstract void OnActionStarted();

		public abstract void OnActionEnded();

		public virtual bool IsExitConditionMet()
		{
			return true;
		}

		public virtual bool IsFinishedLoading()
		{
			return true;
		}
	}
}
