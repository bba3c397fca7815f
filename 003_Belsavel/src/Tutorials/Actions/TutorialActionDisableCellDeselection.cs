/*
 * Tutorial step that turns off deselection on the shared selection manager while it runs and turns
 * it back on when it ends, whatever the setting was before.
 */
using Belsavel.InputHandling;

namespace Belsavel.Tutorials.Actions
{
	public class TutorialActionDisableCellDeselection : TutorialAction
	{
		#region Construction
		
		public TutorialActionDisableCellDeselection()
		{
			
		}
		
		#endregion //Construction
		#region ITutorialAction Implementation
		
		public override void OnActionStarted		()
		{
			SelectionManager.Instance.deselectionEnabled = false;
		}
		
		public override void OnActionEnded			()
		{
			SelectionManager.Instance.deselectionEnabled = true;
		}
		
		#endregion //ITutorialAction Implementation
	}
}
