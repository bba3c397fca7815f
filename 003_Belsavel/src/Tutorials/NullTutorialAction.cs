/*
 * No-op ITutorialAction: start, end and load do nothing, and the exit and loading checks always
 * return true, so a step using it finishes at once with no delay and reports no revert on end.
 */
namespace Belsavel.Tutorials
{
	public class NullTutorialAction : ITutorialAction
	{
		#region Construction
		
		public NullTutorialAction()
		{
			
		}
		
		#endregion //Construction
		
		#region ITutorialAction Implementation
		
		public void OnActionStarted()
		{
			
		}
		
		public void OnActionEnded()
		{
			
		}
		
		public bool IsExitConditionMet()
		{
			return true;
		}
		
		public bool IsFinishedLoading()
		{
			return true;
		}
		
		#endregion //ITutorialAction Implementation
		
		#region ITutorialActionMessageListener Implementation
		
		public void LoadFromMessage(TutorialActionMessage message)
		{
		}
		
		#endregion //ITutorialActionMessageListener Implementation

		public bool RevertsOnEnded
		{get{ return false; }}

		public int DelayMs {
			get {
				return 0;
			}
		}

	}
}
