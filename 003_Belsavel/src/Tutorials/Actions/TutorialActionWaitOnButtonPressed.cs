/*
 * Waits until any of the listed buttons is clicked. OnActionStarted adds a click listener to each
 * button, IsExitConditionMet reports the flag that listener sets, and OnActionEnded removes the
 * listeners again.
 */
using UnityEngine;
using Belsavel.UI;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Belsavel.Tutorials.Actions {
	public class TutorialActionWaitOnButtonPressed : TutorialAction {
		#region Private Data Members

		private TutorialActionGameObjectInfo _gameObjectInfo;
		private bool _buttonPressed;

		#endregion

		public TutorialActionWaitOnButtonPressed() {
		}

		#region TutorialAction implementation
		public override void OnActionStarted() {
			// The flag starts true and is cleared only once a button is found, so if the list
			// holds no buttons the exit condition is met at once.
			_buttonPressed = true;

			foreach ( Component component in _gameObjectInfo.GetComponentList<Button>() ) {
				Button button = component as Button;
				if ( button == null ) {
					continue;
				}

				button.onClick.AddListener( HandleButtonClicked );
				_buttonPressed = false;
			}
		}

		public override void OnActionEnded() {
			foreach ( Component component in _gameObjectInfo.GetComponentList<Button>() ) {
				Button button = component as Button;
				if ( button == null ) {
					continue;
				}

				// RemoveListener matches the same method group that was added in OnActionStarted,
				// so each button drops that listener.
				button.onClick.RemoveListener( HandleButtonClicked );
			}
		}

		public override bool IsExitConditionMet() {
			return _buttonPressed;
		}

		public override void LoadFromMessage( TutorialActionMessage message ) {
			_gameObjectInfo = new TutorialActionGameObjectInfo( message );
			base.LoadFromMessage( message );
		}
		#endregion

		#region Private Methods
		private void HandleButtonClicked() {
			_buttonPressed = true;
		}
		#endregion
	}
}
