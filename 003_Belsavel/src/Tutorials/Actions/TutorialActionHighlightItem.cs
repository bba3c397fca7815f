/*
 * Tutorial step that highlights a board cell's pivot transform, placed by the message's direction
 * and position, and undoes the highlight when it ends.
 */
using UnityEngine;
using Belsavel.Actions;
using Belsavel.CellBoard;

namespace Belsavel.Tutorials.Actions
{
	public class TutorialActionHighlightItem : TutorialAction
	{
		#region Private Variables

		private GameActionHighlightTransform			_highlightTransformAction;

		private TutorialActionCellInfo					_cellInfo;
		private TutorialActionPositionInfo				_positionInfo;

		#endregion //Private Variables


		#region Construction

		public TutorialActionHighlightItem()
		{

		}

		#endregion //Construction

		#region ITutorialAction Implementation

		public override void OnActionStarted		()
		{
			// With no resolvable cell, no highlight is created, and the null check in
			// OnActionEnded then skips the undo.
			var cell = _cellInfo.GetCell();

			if( cell == null ) 
				return;


			// Targets cell.pivot rather than the cell's own transform; the game-object highlight
			// step uses go.transform instead.
			_highlightTransformAction = new GameActionHighlightTransform(cell.pivot, false, 0, _positionInfo.Direction, _positionInfo.Position, true, true);
			_highlightTransformAction.Execute();
		}
		
		public override void OnActionEnded			()
		{
			if( _highlightTransformAction != null )
				_highlightTransformAction.Undo();
		}
		
		/// <summary>
		/// Both info objects are built here and read in OnActionStarted, so this must run first.
		/// </summary>
		public override void LoadFromMessage		(TutorialActionMessage message)
		{
			_cellInfo = new TutorialActionCellInfo(message);
			_positionInfo = new TutorialActionPositionInfo(message);
			
			base.LoadFromMessage(message);
		}
		
		#endregion //ITutorialAction Implementation
	}
}
