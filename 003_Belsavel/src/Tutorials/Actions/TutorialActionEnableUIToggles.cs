/*
 * Turns on every Toggle found through the message's object info when the action starts, and turns
 * them all off when it ends; LoadFromMessage must run first to build that info.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Tutorials.Actions {
	public class TutorialActionEnableUIToggles : TutorialAction {
		#region Private Data Members
		private TutorialActionGameObjectInfo _gameObjectInfo;

		#endregion

		public TutorialActionEnableUIToggles() {
		}

		#region TutorialAction implementation
		public override void OnActionStarted() {
			foreach ( Component component in _gameObjectInfo.GetComponentList<Toggle>() ) {
				Toggle toggle = component as Toggle;
				if ( toggle == null ) {
					continue;
				}

				// The isOn setter raises onValueChanged when the value actually changes, so a
				// toggle that is already on fires nothing.
				toggle.isOn = true;
			}
		}

		public override void OnActionEnded() {
			foreach ( Component component in _gameObjectInfo.GetComponentList<Toggle>() ) {
				Toggle toggle = component as Toggle;
				if ( toggle == null ) {
					continue;
				}

				toggle.isOn = false;
			}
		}

		public override void LoadFromMessage( TutorialActionMessage message ) {
			_gameObjectInfo = new TutorialActionGameObjectInfo( message );
			base.LoadFromMessage( message );
		}

		#endregion
	}
}
