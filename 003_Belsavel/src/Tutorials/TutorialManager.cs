using System;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Tutorials
{
	/// <summary>
	/// Plays the board tutorials that were added to it and relays their progress as static events
	/// (tutorial id, step id). Playing an unknown tutorial reports it skipped, so no one waits on it.
	/// </summary>
	public class TutorialManager : Singleton<TutorialManager>
	{
		public static event Action<int, int> TutorialAdvancedToStep = delegate { };
		public static event Action<int> TutorialComplete = delegate { };
		public static event Action<int> TutorialSkipped = delegate { };

		private readonly Dictionary<int, ITutorial> _tutorials = new Dictionary<int, ITutorial>();

		public ITutorial CurrentTutorial { get; private set; }

		public void AddTutorial(ITutorial tutorial)
		{
			if (tutorial == null)
			{
				return;
			}
			ITutorial previous;
			if (_tutorials.TryGetValue(tutorial.TutorialId, out previous))
			{
				Unhook(previous);
			}
			_tutorials[tutorial.TutorialId] = tutorial;
			tutorial.TutorialAdvancedToStep += HandleAdvancedToStep;
			tutorial.TutorialComplete += HandleComplete;
			tutorial.TutorialSkipped += HandleSkipped;
		}

		public void PlayTutorial(int tutorialId)
		{
			ITutorial tutorial;
			if (!_tutorials.TryGetValue(tutorialId, out tutorial))
			{
				S8Debug.LogWarning("TutorialManager: no tutorial " + tutorialId);
				TutorialSkipped(tutorialId);
				return;
			}
			if (CurrentTutorial != null && CurrentTutorial != tutorial && CurrentTutorial.IsPlaying())
			{
				CurrentTutorial.Stop();
			}
			CurrentTutorial = tutorial;
			tutorial.Play();
		}

		private void Unhook(ITutorial tutorial)
		{
			tutorial.TutorialAdvancedToStep -= HandleAdvancedToStep;
			tutorial.TutorialComplete -= HandleComplete;
			tutorial.TutorialSkipped -= HandleSkipped;
		}

		private void HandleAdvancedToStep(ITutorial tutorial, ITutorialStep step)
		{
			TutorialAdvancedToStep(tutorial.TutorialId, step.StepId);
		}

		private void HandleComplete(ITutorial tutorial)
		{
			if (CurrentTutorial == tutorial)
			{
				CurrentTutorial = null;
			}
			TutorialComplete(tutorial.TutorialId);
		}

		private void HandleSkipped(ITutorial tutorial)
		{
			if (CurrentTutorial == tutorial)
			{
				CurrentTutorial = null;
			}
			TutorialSkipped(tutorial.TutorialId);
		}
	}
}
