/*
 * Tutorial step that collects every pending interactive reward through the shared reward manager
 * when it starts; ending the step does nothing, so the collection is never reversed.
 */
using Belsavel.Rewards;

namespace Belsavel.Tutorials.Actions
{
	public class TutorialActionCollectReward : TutorialAction
	{
		#region Construction

		public TutorialActionCollectReward()
		{

		}

		#endregion //Construction

		#region ITutorialAction Implementation

		
		public override void OnActionStarted		()
		{
			InteractiveRewardManager.Instance.CollectAllInteractiveRewards();
		}
		
		public override void OnActionEnded			()
		{
			
		}
		
		#endregion //ITutorialAction Implementation
	}
}
