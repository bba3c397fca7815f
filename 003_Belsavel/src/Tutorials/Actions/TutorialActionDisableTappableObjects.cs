/*
 * Tutorial step that sets the static TappableObject.disabled flag while it runs and clears it on
 * end, without remembering the flag's earlier value.
 */
using Belsavel.InputHandling;

namespace Belsavel.Tutorials.Actions
{
	public class TutorialActionDisableTappableObjects : TutorialAction
	{
		#region Construction
		
		public TutorialActionDisableTappableObjects()
		{
			
		}
		
		#endregion //Construction
		#region ITutorialAction Implementation
		
		public override void OnActionStarted		()
		{
			TappableObject.disabled = true;
		}
		
		public override void OnActionEnded			()
		{
			TappableObject.disabled = false;
		}
		
		#endregion //ITutorialAction Implementation
	}
}
