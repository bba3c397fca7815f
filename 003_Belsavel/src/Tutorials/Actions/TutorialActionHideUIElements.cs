/*
 * Hides the listed UI objects for the life of the action through a
 * GameActionSetCanvasGroupProperties that makes them transparent, non-interactive and ignored by
 * raycasts, then undoes that change when the action ends.
 */
using UnityEngine;
using Belsavel.Actions;

namespace Belsavel.Tutorials.Actions {
	public class TutorialActionHideUIElements : TutorialAction {
		#region Private Data Members
		private TutorialActionGameObjectInfo _gameObjectInfo;

		private GameActionSetCanvasGroupProperties _setCanvasGroupAction;
		#endregion

		public TutorialActionHideUIElements() {
		}

		#region TutorialAction implementation
		public override void OnActionStarted() {
			ExecuteSetCanvasGroupAction();
		}

		public override void OnActionEnded() {
			// Relies on OnActionStarted having created _setCanvasGroupAction; Undo reverses what
			// Execute applied.
			_setCanvasGroupAction.Undo();
		}

		public override void LoadFromMessage( TutorialActionMessage message ) {
			_gameObjectInfo = new TutorialActionGameObjectInfo( message );
			base.LoadFromMessage( message );
		}
		#endregion

		#region Helpers
		private void ExecuteSetCanvasGroupAction() {
			_setCanvasGroupAction = new GameActionSetCanvasGroupProperties( _gameObjectInfo.GetObjectList() );
			_setCanvasGroupAction.alpha = 0f;
			_setCanvasGroupAction.interactable = false;
			_setCanvasGroupAction.blocksRaycasts = false;
			// With ignoreParentGroups on, settings on enclosing CanvasGroups no longer override
			// these values.
			_setCanvasGroupAction.ignoreParentGroups = true;
			_setCanvasGroupAction.Execute();
		}

		#endregion
	}
}
