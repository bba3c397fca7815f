/*
 * While the action runs, background view presentation in the ViewPresentationManager singleton is
 * paused; it resumes when the action ends.
 */
using Belsavel.UI;

namespace Belsavel.Tutorials.Actions {
	public class TutorialActionPauseBackgroundDialogs : TutorialAction {
		
		#region TutorialAction implementation
		public override void OnActionStarted() {
			Singleton<ViewPresentationManager>.Instance.PauseBackgroundViewPresentation();
		}

		public override void OnActionEnded() {
			Singleton<ViewPresentationManager>.Instance.ResumeBackgroundViewPresentation();
		}
		#endregion
	}
}
