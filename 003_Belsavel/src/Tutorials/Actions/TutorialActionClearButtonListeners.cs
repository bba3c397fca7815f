/*
 * While the action runs, the persistent (Inspector-assigned) onClick listeners of the buttons
 * listed in the message are switched off and any ButtonDebouncer on those buttons is disabled;
 * when it ends, both are switched back on. OnActionStarted and OnActionEnded walk the same
 * component list from _gameObjectInfo, which LoadFromMessage must build first. Listeners added in
 * code with AddListener are not affected by SetPersistentListenerState, so they keep firing.
 */
using UnityEngine;
using Belsavel.UI;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Belsavel.Tutorials.Actions {
	public class TutorialActionClearButtonListeners : TutorialAction {
		#region Private Data Members
		private TutorialActionGameObjectInfo _gameObjectInfo;

		#endregion

		public TutorialActionClearButtonListeners() {
		}

		#region TutorialAction implementation
		public override void OnActionStarted() {
			foreach ( Component component in _gameObjectInfo.GetComponentList<Button>() ) {
				Button button = component as Button;
				if ( button == null ) {
					continue;
				}

				ButtonDebouncer debouncer = button.GetComponent<ButtonDebouncer>();
				if ( debouncer != null ) {
					debouncer.enabled = false;
				}

				DisableListeners( button );
			}
		}

		public override void OnActionEnded() {
			foreach ( Component component in _gameObjectInfo.GetComponentList<Button>() ) {
				Button button = component as Button;
				if ( button == null ) {
					continue;
				}

				EnableListeners( button );

				ButtonDebouncer debouncer = button.GetComponent<ButtonDebouncer>();
				if ( debouncer != null ) {
					debouncer.enabled = true;
				}
			}
		}

		public override void LoadFromMessage( TutorialActionMessage message ) {
			_gameObjectInfo = new TutorialActionGameObjectInfo( message );
			base.LoadFromMessage( message );
		}

		#endregion

		#region Helpers

		private void DisableListeners( Button button ) {
			// Indexes run from 0 to GetPersistentEventCount minus one, so a button with no
			// persistent listeners is left unchanged.
			for ( int persistantCallIndex = 0; persistantCallIndex < button.onClick.GetPersistentEventCount(); persistantCallIndex++ ) {
				button.onClick.SetPersistentListenerState( persistantCallIndex, UnityEventCallState.Off );
			}
		}

		private void EnableListeners( Button button ) {
			for ( int persistantCallIndex = 0; persistantCallIndex < button.onClick.GetPersistentEventCount(); persistantCallIndex++ ) {
				// Each listener ends up RuntimeOnly; the state it had before OnActionStarted is
				// not recorded.
				button.onClick.SetPersistentListenerState( persistantCallIndex, UnityEventCallState.RuntimeOnly );
			}
		}
		#endregion
	}
}
