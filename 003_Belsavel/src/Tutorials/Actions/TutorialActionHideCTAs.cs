/*
 * Tutorial step that hides CTAs through the static CTABehaviour calls while it runs and re-enables
 * them unconditionally when it ends.
 */
using Belsavel.CellBoard;

namespace Belsavel.Tutorials.Actions
{
	public class TutorialActionHideCTAs : TutorialAction
	{
		#region Construction
		
		public TutorialActionHideCTAs()
		{
			
		}

		#endregion //Construction
		#region ITutorialAction Implementation
		
		public override void OnActionStarted		()
		{
			CTABehaviour.DisableCTAs();
		}
		
		public override void OnActionEnded			()
		{
			CTABehaviour.EnableCTAs();
		}

		#endregion //ITutorialAction Implementation
	}
}
