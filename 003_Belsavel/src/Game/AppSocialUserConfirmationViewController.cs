namespace Belsavel.Game {
	using System;
	using Belsavel.Core;
	using Belsavel.Core.SocialSignOn;
	using UnityEngine;
	using Belsavel.UI;

	/// <summary>
	/// App Social UserConfirmationViewController. This class 
	/// manages and presents the AppSocialUserConfirmationView screen.
	/// </summary>
	public class AppSocialUserConfirmationViewController : ISocialUserConfirmationViewController, IViewEventSubscriber, IViewDismissSubscriber {
		const string kAppSocialUserConfirmationViewDialogFileName = "GameAccountConfirmationDialog";

		/// <summary>
		/// The view.
		/// </summary>
		AppSocialUserConfirmationView _view;
		/// <summary>
		/// Starts as a no-op, so the field is never null before ShowView. ShowView can still store
		/// a null callback, which is why ConfirmSelection checks for null.
		/// </summary>
		SocialSignOnManager.SelectUserProfileCallback _selectionConfirmedCallback = (ISocialUserProfile) => {};
		ISocialUserProfile _userProfile;

		/// <summary>
		/// Gets the user profile.
		/// </summary>
		/// <value>The user profile.</value>
		public ISocialUserProfile UserProfile {
			get {
					return _userProfile;
			}
		}

		/// <summary>
		/// Shows the view and calls the callback once the user makes a selection.  The user's profile is available
		/// in the controller's UserProfile property.
		/// </summary>
		/// <param name="userProfile">User profile.</param>
		/// <param name="callback">Callback.</param>
		public void ShowView(ISocialUserProfile userProfile, SocialSignOnManager.SelectUserProfileCallback callback) {
			// Both are stored before presenting because the deferred ShowView and ConfirmSelection
			// read them later.
			_userProfile = userProfile;
			_selectionConfirmedCallback = callback;
			Present(this, ViewPresentation.Immediate);
		}

		/// <summary>
		/// Presents the Views.
		/// </summary>
		/// <param name="controller">Controller.</param>
		/// <param name="type">Type.</param>
		public static void Present(AppSocialUserConfirmationViewController controller, ViewPresentation type) {
			// The private ShowView is queued here, not run, so the dialog appears when the
			// presentation manager reaches it.
			Singleton<ViewPresentationManager>.Instance.Push(controller.ShowView, type);
		}

		/// <summary>
		/// Shows the view.
		/// </summary>
		private void ShowView() {
			Belsavel.UI.Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();
			ViewManagerRegistry.MainViewManager.Create<Dialog>(kAppSocialUserConfirmationViewDialogFileName, (dialog) =>
			{
				_view = dialog.GetComponent<AppSocialUserConfirmationView>();
				_view.Configure(this);
				dialog.GetOrAddComponent<AndroidBackNoOpBehavior>();
				dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
				dialog.SubscribeToViewEvents(this);
				dialog.Show();
			});
		}

		/// <summary>
		/// Handles the dialog dismissal.  Do not dismiss this dialog directly, call
		/// CancelSelection() or ConfirmSelection()
		/// </summary>
		/// <param name="view">View.</param>
		public void OnViewDismiss(GameObject view) {
			// This matches the queued entry because delegates for the same method on the same
			// instance compare equal.
			Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
			view.GetComponent<Dialog>().UnsubscribeToViewEvents(this);
		}

		/// <summary>
		/// Confirms the callback selection of the user profile through the callback
		/// and configures the user profile.  The original callback is an empty method.  Only
		/// ConfirmSelection should be used to confirm the selection.  Other dialog dismissals
		/// are deemed to be cancellations per above (CancelSelection).
		/// </summary>
		public void ConfirmSelection() {
			if (_selectionConfirmedCallback != null) {
				// Runs while the dialog is still shown. CancelSelection and any other dismissal
				// never call it.
				_selectionConfirmedCallback(UserProfile);
			}
			CloseDialog();
		}
	
		/// <summary>
		/// Cancels the selection. Closes the dialog.
		/// </summary>
		public void CancelSelection() {
			CloseDialog();
		}

		/// <summary>
		/// Close the dialog.
		/// </summary>
		void CloseDialog() {
			_view.GetComponent<Dialog>().Hide();
		}
	}
}
