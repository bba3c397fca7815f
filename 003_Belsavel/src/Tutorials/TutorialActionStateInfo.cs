/*
 * Copies an animator state name, a parameter name and a parameter value, all strings, from a
 * message's stateInfo into read-only properties.
 */
namespace Belsavel.Tutorials {
	public class TutorialActionStateInfo : ITutorialActionInfo {

		public TutorialActionStateInfo() {
		}

		public TutorialActionStateInfo( TutorialActionMessage message ) {
			LoadFromMessage( message );
		}

		#region Properties
		public string StateName { get; private set; }


		public string AnimatorParameter { get; private set; }


		public string ParameterValue { get; private set; }

		#endregion

		#region ITutorialActionInfo implementation
		public void LoadFromMessage( TutorialActionMessage message ) {
			// stateInfo is read without a null check, so the message must carry one.
			StateName = message.stateInfo.stateName;
			AnimatorParameter = message.stateInfo.animatorParameter;
			ParameterValue = message.stateInfo.parameterValue;
		}

		#endregion

	}
}
