/*
 * Tutorial step that blocks until the player selects one configured cell. On start it can raise
 * the height of the cell item's collider by the message's distance, clears the selection, and
 * whitelists the cell with the selection manager. On end it restores the height, removes the
 * whitelist entry if adding it had returned true, and clears the selection again.
 * IsExitConditionMet polls the selection manager on each check.
 */
using UnityEngine;
using Belsavel.CellBoard;
using Belsavel.InputHandling;

namespace Belsavel.Tutorials.Actions
{
	public class TutorialActionWaitOnCellSelected : TutorialAction
	{
		#region Private Variables

		private TutorialActionCellInfo			_cellInfo;
		private TutorialActionPositionInfo		_positionInfo;

		/// <summary>
		/// Return value of WhiteListGameObject; OnActionEnded removes the cell from the whitelist
		/// only when this is true.
		/// </summary>
		private bool							_objectWasWhitelisted;

		/// <summary>
		/// Height read at start and written back on end. For example, an original of 1.0 with a
		/// distance of 2.5 gives 3.5 during the step and 1.0 afterward.
		/// </summary>
		private float							_originalColliderHeight;

		#endregion //Private Variables

		#region Construction

		public TutorialActionWaitOnCellSelected()
		{
	
		}

		#endregion //Construction

		#region ITutorialAction Implementation

		public override void OnActionStarted		()
		{
			var cell = _cellInfo.GetCell();
			
			if( cell == null ) 
				return;

			_originalColliderHeight = cell.GetItemColliderHeight();
			if(_positionInfo.Distance > float.Epsilon)	//Raise the collider height only if distance is set from tutorial file
				cell.SetItemColliderHeight(_positionInfo.Distance + _originalColliderHeight);
	
			//Deselect and whitelist the cell
			SelectionManager.Instance.Deselect();
			_objectWasWhitelisted = SelectionManager.Instance.WhiteListGameObject(cell.gameObject);
		}
		
		public override void OnActionEnded			()
		{
			var cell = _cellInfo.GetCell();
			
			if( cell == null ) 
				return;
			
			//Restore the collider height, remove the whitelist, and deselect the cell
			cell.SetItemColliderHeight(_originalColliderHeight);

			if( _objectWasWhitelisted )
				SelectionManager.Instance.RemoveGameObjectFromWhiteList(cell.gameObject);

			SelectionManager.Instance.Deselect();
		}

		public override bool IsExitConditionMet		()
		{
			var cell = _cellInfo.GetCell();
			
			//Exit once the cell has been selected
			if( cell == null || SelectionManager.Instance.IsSelected(cell.gameObject)) 
				return true;

			return false;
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
