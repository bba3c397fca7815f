/*
 * Highlights each listed GameObject by running one GameActionHighlightTransform per object at the
 * position and direction read from the message, and undoes every highlight when the action ends.
 * LoadFromMessage fills both info objects and must come before OnActionStarted.
 */
using UnityEngine;
using Belsavel.Actions;
using System.Collections.Generic;

namespace Belsavel.Tutorials.Actions {
	public class TutorialActionHighlightUIElements : TutorialAction {
		#region Private Data Members
		private TutorialActionGameObjectInfo _gameObjectInfo;
		private TutorialActionPositionInfo _positionInfo;
		private List<GameActionHighlightTransform> _highlightTransformActions;
		#endregion

		public TutorialActionHighlightUIElements() {
		}

		#region TutorialAction implementation
		public override void OnActionStarted() {
			// A fresh list is made on each start, so OnActionEnded only undoes the highlights from
			// the most recent start.
			_highlightTransformActions = new List<GameActionHighlightTransform>();

			foreach ( GameObject go in _gameObjectInfo.GetObjectList() ) {

				// Null entries, including destroyed Unity objects, get no highlight and no list
				// entry.
				if ( go == null ) {
					continue;
				}

				GameActionHighlightTransform highlightAction = 
					new GameActionHighlightTransform( go.transform, false, 0f, _positionInfo.Direction, _positionInfo.Position, false, true );

				highlightAction.Execute();
				_highlightTransformActions.Add( highlightAction );
			}
		}

		public override void OnActionEnded() {
			foreach ( GameActionHighlightTransform highlightAction in _highlightTransformActions ) {
				if ( highlightAction == null ) {
					continue;
				}

				highlightAction.Undo();
			}
		}

		public override void LoadFromMessage( TutorialActionMessage message ) {
			_gameObjectInfo = new TutorialActionGameObjectInfo( message );
			_positionInfo = new TutorialActionPositionInfo( message );
			base.LoadFromMessage( message );
		}

		#endregion
	}
}
