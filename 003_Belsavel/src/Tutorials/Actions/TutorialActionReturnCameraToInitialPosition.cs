/*
 * Tutorial step that sends the main camera back toward its initial position and holds the tutorial
 * until the camera animation finishes. It builds a zoom action from the camera's current position
 * and immediately calls Undo on it. IsFinishedLoading then polls the camera controller each check.
 */
using Belsavel.Actions;
using Belsavel.CameraTools;
using UnityEngine;

namespace Belsavel.Tutorials.Actions
{
	public class TutorialActionReturnCameraToInitialPosition : TutorialAction
	{
		#region Private Variables

		private GameActionZoomToPosition	_gameAction;

		#endregion //Private Variables

		#region Construction

		public TutorialActionReturnCameraToInitialPosition()
		{

		}
	
		#endregion //Construction

		#region ITutorialAction Implementation

		public override void OnActionStarted		()
		{
			_gameAction = new GameActionZoomToPosition(Camera.main.transform.position);
			// Undo is called without a prior Execute; the step relies on the zoom action's undo to
			// move the camera.
			_gameAction.Undo();
		}
		
		public override void OnActionEnded			()
		{
			//Returning the camera doesn't undo
		}
		
		public override bool IsExitConditionMet		()
		{
			//Wait on the camera move to be complete
			return this.IsFinishedLoading();
		}

		public override bool IsFinishedLoading		()
		{
			//Finished once the camera has reached its destination
			CameraController cameraController = Camera.main.GetComponent<CameraController>();
			CameraStateAnimateTo animateToState = cameraController.GetCurrentState() as CameraStateAnimateTo;
			// Any state other than CameraStateAnimateTo means no animation is pending, so the step
			// counts as done.
			if( animateToState == null )
				return true;

			return animateToState.HasReachedDestination;
		}
		#endregion //ITutorialAction Implementation
	}
}
