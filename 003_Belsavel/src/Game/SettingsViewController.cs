/*
 * Backs the settings dialog. Present pauses and snapshots the main canvas, creates the dialog and
 * configures its SettingsView with this controller, then subscribes to the dialog's view events
 * and to game-context updates. The view reads and writes each setting through the getters and
 * setters here, which go to the user-info singletons; the sound setters also change the master
 * volume. Dismissal removes the listener and the event subscription added on show.
 */
using UnityEngine;
using Soomla.Profile;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.UI.Snapshotter;
using Belsavel.Audio;
using Belsavel.UI.Events;
using Belsavel.Core.GameContext;
using Belsavel.Social;
using Belsavel.Puzzle;
using System.Collections.Generic;


namespace Belsavel.Game
{
	public class SettingsViewController : IViewEventSubscriber, IViewDismissSubscriber
	{
		private SettingsView _settingsView;

		public SettingsViewController()
		{
		}

		public static void Present(SettingsViewController controller)
		{
			controller.ShowView();
		}

		private void ShowView()
		{
			MainCanvasSnapshotter.PauseAndDisplay();

			// The dialog gets Android back-button hiding and snapshot removal before it is shown;
			// listeners are added last, once the view is configured.
			ViewManagerRegistry.MainViewManager.Create<Belsavel.UI.Dialog>("SettingsDialog",
			                         (Dialog dialog) => {
				_settingsView = dialog.gameObject.GetComponent<SettingsView>();
				_settingsView.Configure(this);
				dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
				dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
				dialog.SubscribeToViewEvents(this);
				dialog.Show();
			
				AddListeners();
			});
		}

		/// <summary>
		/// Undoes both subscriptions made in ShowView, so a reopened dialog starts without stale
		/// handlers.
		/// </summary>
		public void OnViewDismiss(GameObject view)
		{
			RemoveListeners();
			view.GetComponent<Belsavel.UI.Dialog>().UnsubscribeToViewEvents(this);
		}

		private void AddListeners()
		{
			GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;
		}

		private void RemoveListeners()
		{
			GameContextController.OnGameContextUpdated -= HandleOnGameContextUpdated;
		}

		/// <summary>
		/// Any game-context update reconfigures the view, whatever keys changed.
		/// </summary>
		private void HandleOnGameContextUpdated(Dictionary<string, object> updatedKeys)
		{
			if (_settingsView != null)
			{
				_settingsView.Configure(this);
			}
		}



		public bool IsSoundEffectsOn()
		{
			return UserInfo.Instance.EffectsSoundEnabled;
		}

		public bool IsMusicSoundOn()
		{
			return UserInfo.Instance.MusicSoundEnabled;
		}

		public bool IsHintsOn()
		{
			return AppUserInfo.Instance.HintsEnabled;
		}

		public bool IsNotificationsOn()
		{
			return UserInfo.Instance.AllLocalNotificationEnabled;
		}

		public bool IsRotationOn()
		{
			return UserInfo.Instance.RotationEnabled;
		}

		public bool IsRotationAvailable()
		{
			return ApplicationController.Instance.RotationAvailable;
		}

		public void SetNotifications(bool newValue)
		{
			UserInfo.Instance.AllLocalNotificationEnabled = newValue;
		}

		public void SetSoundEffects(bool newValue)
		{
			UserInfo.Instance.EffectsSoundEnabled = newValue;
			// Volume becomes 1 when enabled and 0 when disabled, applied immediately as well as
			// stored.
			AudioController.Instance.SetMasterVolumeSFX(newValue ? 1 : 0);
		}

		public void SetMusicSound(bool newValue)
		{
			UserInfo.Instance.MusicSoundEnabled = newValue;
			AudioController.Instance.SetMasterVolumeMusic(newValue ? 1 : 0);
		}

		public void SetHints(bool newValue)
		{
			AppUserInfo.Instance.HintsEnabled = newValue;
		}

		public void SetRotation(bool newValue)
		{
			UserInfo.Instance.RotationEnabled = newValue;
		}

		public void PresentFAQDialog()
		{
			FAQViewController.Present(new FAQViewController());
		}

		public void OpenSocialPlatform()
		{
			if(SocialPlatformUtils.Instance.Authenticated()){
				SocialPlatformUtils.Instance.ShowAchievementUI();
				return;
			}

			// If already authenticated, the achievements UI opens directly; otherwise a processing
			// dialog covers the sign-in attempt and is dismissed whatever the outcome.
			ProcessingViewController.Present(new ProcessingViewController("ProcessingViewDialog"), ViewPresentation.Immediate);
			SocialPlatformUtils.Instance.Authenticate((bool success) => {
				ProcessingViewController.Dismiss();
				if(success){
					// The view is reconfigured so it shows the new signed-in state before
					// achievements open.
					_settingsView.Configure(this);
					SocialPlatformUtils.Instance.ShowAchievementUI();
					return;
				}
				string message = string.Empty;
				message = AppStrings.Instance.StringForKey("GOOGLE_PLAY:LOGIN_ERROR");
				// On failure a message dialog shows the localized failure header and the Google
				// Play login error text.
				MessageViewController.Present(new MessageViewController(AppStrings.Instance.StringForKey("DIALOG:HEADER_FAILURE"), message, "MessageDialog", null, null), ViewPresentation.Immediate);
			});
		}

		public void OpenSocialPlatformLogout()
		{
			SocialPlatformUtils.Instance.SignOut();
		}
	
		public bool IsGooglePlayLoggedIn()
		{
			return SocialPlatformUtils.Instance.Authenticated();
		}
	
		public void FacebookLogin()
		{
			AppFacebookHelper.Instance.Login();
		}
	
		public void FacebookLogout()
		{
			AppFacebookHelper.Instance.Logout();
		}
	}
}
