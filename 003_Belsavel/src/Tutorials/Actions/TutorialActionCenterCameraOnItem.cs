/*
 * Tutorial step that centers the main camera on a board cell and holds the tutorial until the
 * camera stops animating. LoadFromMessage builds the cell lookup. OnActionStarted resolves the
 * cell and runs a centering game action. IsExitConditionMet then polls the main camera's
 * controller state.
 */
using UnityEngine;
using Belsavel.CellBoard;
using Belsavel.Actions;
using Belsavel.CameraTools;

namespace Belsavel.Tutorials.Actions
{
	public class TutorialActionCenterCameraOnItem : TutorialAction
	{
		#region Private Variables

		private GameActionCenterCameraOnTransform _centerAction;
		private TutorialActionCellInfo			_cellInfo;


		#endregion //Private Variables

		#region Construction

		public TutorialActionCenterCameraOnItem()
		{

		}

		#endregion //Construction

		#region ITutorialAction Implementation

		public override void OnActionStarted		()
		{
			// _cellInfo is only assigned in LoadFromMessage, so that call must come before this
			// one.
			var cell = _cellInfo.GetCell();
			if( cell == null )
				return;

			_centerAction = new GameActionCenterCameraOnTransform(cell.transform, Vector3.zero);
			_centerAction.Execute();
		}

		public override void OnActionEnded			()
		{
			//Center on item doesn't undo
		}

		public override bool IsExitConditionMet		()
		{
			//Wait on centering to be complete
			return this.IsFinishedLoading(); 
		}


		public override bool IsFinishedLoading		()
		{
			//Finished once the camera has reached its destination
			var cameraController = Camera.main.GetComponent(typeof(CameraController)) as CameraController;
			// Any camera state other than CameraStateAnimateTo counts as finished, so a missing
			// cell or a camera that never started moving does not block the step.
			CameraStateAnimateTo animateToState = cameraController.GetCurrentState() as CameraStateAnimateTo;
			if( animateToState == null )
				return true;

			return animateToState.HasReachedDestination;
		}

		public override void LoadFromMessage		(TutorialActionMessage message)
		{
			_cellInfo = new TutorialActionCellInfo(message);

			base.LoadFromMessage(message);
		}
		#endregion //ITutorialAction Implementation
	}
}
