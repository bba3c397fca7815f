/*
 * Makes the listed UI objects interactable for the life of the action through a
 * GameActionSetCanvasGroupProperties, and undoes that change when the action ends.
 */
using UnityEngine;
using Belsavel.Actions;

namespace Belsavel.Tutorials.Actions {
	public class TutorialActionSetUIElementsInteractable : TutorialAction {
		#region Private Data Members
		private TutorialActionGameObjectInfo _gameObjectInfo;

		private GameActionSetCanvasGroupProperties _setCanvasGroupAction;
		#endregion

		public TutorialActionSetUIElementsInteractable() {
		}
		#region TutorialAction implementation
		public override void OnActionStarted() {
			ExecuteSetCanvasGroupAction();
		}

		public override void OnActionEnded() {
			_setCanvasGroupAction.Undo();
		}

		public override void LoadFromMessage( TutorialActionMessage message ) {
			_gameObjectInfo = new TutorialActionGameObjectInfo( message );
			base.LoadFromMessage( message );
		}
		#endregion

		#region Helpers
		private void ExecuteSetCanvasGroupAction() {
			// Only interactable and ignoreParentGroups are assigned here; with ignoreParentGroups
			// on, a non-interactable parent CanvasGroup no longer blocks these objects.
			_setCanvasGroupAction = new GameActionSetCanvasGroupProperties( _gameObjectInfo.GetObjectList() );
			_setCanvasGroupAction.interactable = true;
			_setCanvasGroupAction.ignoreParentGroups = true;
			_setCanvasGroupAction.Execute();
		}
		#endregion
	}
}
