/*
 * Tutorial step that zooms the main camera to a board cell at the message's distance and position,
 * waits for the camera animation to finish, and undoes the zoom when the step ends.
 * OnActionStarted caches the camera controller, and IsFinishedLoading reuses it.
 */
using Belsavel.CameraTools;
using Belsavel.Actions;
using UnityEngine;
using Belsavel.CellBoard;

namespace Belsavel.Tutorials.Actions
{
	public class TutorialActionZoomToItem : TutorialAction
	{
		#region Private Variables
		private GameActionZoomToTransform		_zoomToTransformAction;
		private TutorialActionCellInfo			_cellInfo;
		private TutorialActionPositionInfo		_positionInfo;		
	
		/// <summary>
		/// Set only after a cell resolves. While it is null, IsFinishedLoading reports done, so a
		/// missing cell does not hold the tutorial.
		/// </summary>
		private CameraController				_cameraController;

		#endregion //Private Variables

		#region Construction

		public TutorialActionZoomToItem()
		{			

		}
		
		#endregion //Construction
		
		#region ITutorialAction Implementation
		
		public override void OnActionStarted		()
		{
			var cell = _cellInfo.GetCell();
			if( cell == null )
				return;

			_cameraController = Camera.main.GetComponent<CameraController>();

			var transform = cell.transform;
			float distance = _positionInfo.Distance;

			_zoomToTransformAction = new GameActionZoomToTransform(transform, distance, _positionInfo.Position);
			_zoomToTransformAction.Execute();
		}
		
		public override void OnActionEnded			()
		{
			// Undo runs only when a zoom was created; with no cell, the camera is left as it is.
			if( _zoomToTransformAction != null )
				_zoomToTransformAction.Undo();
			
		}
		
		public override bool IsExitConditionMet		()
		{
			//Wait on zooming to be complete
			return this.IsFinishedLoading(); 
		}
		
		
		public override bool IsFinishedLoading		()
		{
			if( _cameraController == null )
				return true;

			//Finished once the camera has reached its destination
			CameraStateAnimateTo animateToState = _cameraController.GetCurrentState() as CameraStateAnimateTo;
			// A state other than CameraStateAnimateTo means no animation is pending.
			if( animateToState == null )
				return true;
			
			return animateToState.HasReachedDestination;
		}
		
		public override void LoadFromMessage		(TutorialActionMessage message)
		{
			_cellInfo = new TutorialActionCellInfo(message);
			_positionInfo = new TutorialActionPositionInfo(message);

			base.LoadFromMessage(message);
		}
		#endregion //ITutorialAction Implementation
	}
}
