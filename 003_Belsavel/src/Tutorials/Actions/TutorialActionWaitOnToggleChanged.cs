/*
 * Waits for any of the listed toggles to change value. OnActionStarted subscribes to each toggle's
 * onValueChanged, the handler sets _toggleChanged, IsExitConditionMet returns it, and
 * OnActionEnded unsubscribes.
 */
using UnityEngine;
using Belsavel.UI;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Belsavel.Tutorials.Actions {
	public class TutorialActionWaitOnToggleChanged : TutorialAction {
		#region Private Data Members

		private TutorialActionGameObjectInfo _gameObjectInfo;
		/// <summary>
		/// Starts false, and only HandleToggleValueChanged sets it.
		/// </summary>
		private bool _toggleChanged;

		#endregion

		public TutorialActionWaitOnToggleChanged() {
		}

		#region TutorialAction implementation
		public override void OnActionStarted() {
			// If the list holds no Toggle, no listener is added and IsExitConditionMet stays
			// false.
			foreach ( Component component in _gameObjectInfo.GetComponentList<Toggle>() ) {
				Toggle toggle = component as Toggle;
				if ( toggle == null ) {
					continue;
				}

				toggle.onValueChanged.AddListener( HandleToggleValueChanged );
			}
		}

		public override void OnActionEnded() {
			foreach ( Component component in _gameObjectInfo.GetComponentList<Toggle>() ) {
				Toggle toggle = component as Toggle;
				if ( toggle == null ) {
					continue;
				}

				toggle.onValueChanged.RemoveListener( HandleToggleValueChanged );
			}
		}

		public override bool IsExitConditionMet() {
			return _toggleChanged;
		}

		public override void LoadFromMessage( TutorialActionMessage message ) {
			_gameObjectInfo = new TutorialActionGameObjectInfo( message );
			base.LoadFromMessage( message );
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// The new value is ignored: a change either on or off meets the exit condition.
		/// </summary>
		private void HandleToggleValueChanged( bool value ) {
			_toggleChanged = true;
		}
		#endregion
	}
}
