/*
 * Shows a leaderboard user's profile dialog. Present queues ShowView, which creates the dialog and
 * configures the view from the user's leaderboard info and points. The view's rename button calls
 * ShowNameChangeDialog. A successful rename updates the shown name and runs the optional refresh
 * callback. Unlike the other event dialogs here, this one neither pauses the game nor takes a
 * snapshot.
 */
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using UnityEngine;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillUserProfileViewController : IViewEventSubscriber, IViewShowEndSubscriber, IViewDismissSubscriber
	{
		private KingOfTheHillLeaderboardUser _user;
		private KingOfTheHillUserProfileView _view;
		private Dialog _dialog;
		private System.Action _refreshCallback;

		public KingOfTheHillUserProfileViewController (KingOfTheHillLeaderboardUser user, System.Action refreshCallback = null)
		{
			_user = user;
			_refreshCallback = refreshCallback;
		}

		public static void Present (KingOfTheHillUserProfileViewController controller, ViewPresentation type)
		{
			Singleton<ViewPresentationManager>.Instance.PushUnique<KingOfTheHillUserProfileViewController> (new System.Action (controller.ShowView), type);
		}

		private void ShowView ()
		{
			ViewManagerRegistry.MainViewManager.Create<Dialog> ("KOHEventUserProfileDialog", delegate (Dialog dialog) {
				_dialog = dialog;
				_view = dialog.gameObject.GetComponent<KingOfTheHillUserProfileView> ();
				_view.Configure (new KingOfTheHillUserProfileViewConfig () {
					controller = this,
					userId = _user.LeaderboardUserInfo.UserId,
					userName = _user.LeaderboardUserInfo.Name,
					userLevel = _user.LeaderboardUserInfo.Level,
					userCurrentPoints = _user.Points,
					userLifetimePoints = _user.LifetimePoints
				});

				dialog.SubscribeToViewEvents (this);
				dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior> ();
				dialog.GetOrAddComponent<SnapshotRemovalBehavior> ();
				this._dialog.Show ();
			});
		}

		public void CloseDialog ()
		{
			_dialog.Hide ();
		}

		public void ShowNameChangeDialog ()
		{
			KingOfTheHillNameChangeViewController.Present (new KingOfTheHillNameChangeViewController (OnNameChangeSuccess), ViewPresentation.Immediate);
		}

		void OnNameChangeSuccess (string name)
		{
			// A rename that lands before the view exists changes nothing, and the refresh callback
			// does not run.
			if (_view != null) {
				_view.UserName = name;

				if (_refreshCallback != null)
					_refreshCallback ();
			}
		}

		public void OnViewDismiss (GameObject view)
		{
			// The rebuilt ShowView delegate targets the same method and instance, so it compares
			// equal to the one pushed in Present.
			if (Singleton<ViewPresentationManager>.Instance != null)
				Singleton<ViewPresentationManager>.Instance.Remove (new System.Action (ShowView));
			
			_dialog.UnsubscribeToViewEvents (this);
		}

		public void OnViewShowEnd (GameObject view)
		{
		}
	}
}
