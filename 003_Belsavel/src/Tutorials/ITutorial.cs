/*
 * Tutorial that can play from the start or from a step id, and can stop. It collects steps and
 * actions, and raises events when it advances to a step, is skipped or completes.
 */
using System;

namespace Belsavel.Tutorials
{
	public interface ITutorial
	{
		int TutorialId { get; }

		event Action<ITutorial, ITutorialStep> TutorialAdvancedToStep;
		event Action<ITutorial> TutorialSkipped;
		event Action<ITutorial> TutorialComplete;
		
		void Play();
		bool PlayFromStep( int stepId );
		void Stop();

		void AddStep( ITutorialStep step );
		void AddAction( ITutorialAction action );

		bool IsPlaying();
	}
}
