/*
 * Tutorial step that forces tappable objects on while it runs and then restores the value the
 * shared disabled flag had when it started.
 */
using Belsavel.InputHandling;

namespace Belsavel.Tutorials.Actions
{
	public class TutorialActionEnableTappableObjects : TutorialAction
	{
		#region Private Variables
		/// <summary>
		/// Value of TappableObject.disabled captured in OnActionStarted and written back in
		/// OnActionEnded, so a disable that was already in force resumes after this step.
		/// </summary>
		bool _originalDisabledState;
		#endregion //Private Variables
		
		#region Construction
		
		public TutorialActionEnableTappableObjects()
		{
			
		}
		
		#endregion //Construction
		#region ITutorialAction Implementation
		
		public override void OnActionStarted		()
		{
			_originalDisabledState = TappableObject.disabled;
			TappableObject.disabled = false;
		}
		
		public override void OnActionEnded			()
		{
			TappableObject.disabled = _originalDisabledState;
		}
		
		#endregion //ITutorialAction Implementation
	}
}
