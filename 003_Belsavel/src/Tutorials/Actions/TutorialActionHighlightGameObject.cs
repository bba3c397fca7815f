/*
 * Tutorial step that highlights the first configured game object and removes the highlight when
 * the step ends. LoadFromMessage reads the object list, together with the direction and position
 * used to place the highlight.
 */
using UnityEngine;
using Belsavel.Actions;
using Belsavel.Core;
using Belsavel.CellBoard;

namespace Belsavel.Tutorials.Actions
{
	public class TutorialActionHighlightGameObject : TutorialAction
	{
		#region Private Variables

		private GameActionHighlightTransform			_highlightTransformAction;

		private TutorialActionGameObjectInfo			_gameObjectInfo;
		private TutorialActionPositionInfo				_positionInfo;

		#endregion //Private Variables


		#region Construction

		public TutorialActionHighlightGameObject()
		{

		}

		#endregion //Construction

		#region ITutorialAction Implementation

		public override void OnActionStarted		()
		{
			// Only the first object in the list is highlighted. If that object is null, no
			// highlight action is created and OnActionEnded finds nothing to undo.
			var go = _gameObjectInfo.GetObjectList().GetFirst();

			if( go != null )
			{
				_highlightTransformAction = new GameActionHighlightTransform(go.transform, false, 0, _positionInfo.Direction, _positionInfo.Position, true, true);
				_highlightTransformAction.Execute();
			}
		}

		public override void OnActionEnded			()
		{
			// Undo runs only on the action this step created, which leaves the highlight state
			// alone when nothing was highlighted.
			if( _highlightTransformAction != null )
				_highlightTransformAction.Undo();
		}

		public override void LoadFromMessage		(TutorialActionMessage message)
		{
			_gameObjectInfo = new TutorialActionGameObjectInfo(message);
			_positionInfo = new TutorialActionPositionInfo(message);

			base.LoadFromMessage(message);
		}

		#endregion //ITutorialAction Implementation
	}
}
