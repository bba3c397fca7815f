using System;
using Belsavel.Core;

namespace Belsavel.Tutorials
{
	/// <summary>
	/// Relays the board tutorials' progress as static events (tutorial id, step id). This game adds
	/// no board tutorial to it: playing one reports it skipped, so no one waits on it.
	/// </summary>
	public class TutorialManager : Singleton<TutorialManager>
	{
		public static event Action<int, int> TutorialAdvancedToStep = delegate { };
		public static event Action<int> TutorialComplete = delegate { };
		public static event Action<int> TutorialSkipped = delegate { };

		public void PlayTutorial(int tutorialId)
		{
			S8Debug.LogWarning("TutorialManager: no tutorial " + tutorialId);
			TutorialSkipped(tutorialId);
		}
	}
}
