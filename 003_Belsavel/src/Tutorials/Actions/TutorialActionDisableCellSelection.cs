/*
 * Tutorial step that switches off the selection manager and clears the current selection while it
 * runs, then switches the manager back on at the end.
 */
using Belsavel.InputHandling;

namespace Belsavel.Tutorials.Actions
{
	public class TutorialActionDisableCellSelection : TutorialAction
	{
		#region Construction
		
		public TutorialActionDisableCellSelection()
		{
			
		}
		
		#endregion //Construction
		#region ITutorialAction Implementation
		
		public override void OnActionStarted		()
		{
			SelectionManager.Instance.enabled = false;
			// Clears any existing selection so that no cell stays selected while selection input
			// is switched off.
			SelectionManager.Instance.Deselect();
		}
		
		public override void OnActionEnded			()
		{
			SelectionManager.Instance.enabled = true;
		}
		
		#endregion //ITutorialAction Implementation
	}
}
