/*
 * Drives the invite-intro dialog. Present queues ShowView with the presentation manager, and
 * ShowView creates the dialog and links its view back to this controller. InviteFriends starts the
 * invite and hides the dialog, and OnViewDismiss dequeues the dialog and unsubscribes. _dialog is
 * set only inside the creation callback.
 */
using UnityEngine;

using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Core.S8Network;

namespace Belsavel.Game
{
	public class InviteIntroDialogController : IViewEventSubscriber, IViewDismissSubscriber
	{
		private Dialog       _dialog  = null;

		public static void Present(InviteIntroDialogController controller, ViewPresentation presentationType)
		{
			// ShowView is passed as a method group so that Remove can later match the same
			// delegate.
			ViewPresentationManager.Instance.Push(controller.ShowView, presentationType);
		}
		
		private void ShowView()
		{
			ViewManagerRegistry.MainViewManager.Create<Dialog>("InviteIntroDialog", (dialog) =>
			{
				dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
				InviteIntroDialogView view = dialog.gameObject.GetComponent<InviteIntroDialogView>();
				view.Configure( this );
				dialog.SubscribeToViewEvents( this );
				dialog.Show();
				_dialog = dialog;
			});
		}
		
		public void OnViewDismiss( GameObject view )
		{
			if (ViewPresentationManager.Instance != null)
			{
				ViewPresentationManager.Instance.Remove( ShowView );
			}
			_dialog.UnsubscribeToViewEvents( this );
		}

		public void InviteFriends()
		{
			AppFacebookHelper.Instance.Invite();
			_dialog.Hide();
		}
	}
}
