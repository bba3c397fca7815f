/*
 * Tutorial step with an id, a delay and a checkpoint flag, plus enter, update and exit callbacks
 * and added actions.
 */
namespace Belsavel.Tutorials
{
	public interface ITutorialStep
	{
		int StepId { get; }
		float Delay { get; }
		bool IsCheckpoint { get; }

		bool IsFinished();
		void OnStepEnter();
		void OnUpdate();
		void OnStepExit();		
		void AddAction( ITutorialAction action );
	}
}
