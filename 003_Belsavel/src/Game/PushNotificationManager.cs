using Belsavel.Core;
using Belsavel.Game.UI;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
	/// <summary>
	/// Asks the player to allow push notifications (the pre-authorization dialog) and, once
	/// allowed, asks the device for its notification token, which is kept in PlayerPrefs.
	/// </summary>
	public class PushNotificationManager : Singleton<PushNotificationManager>
	{
		private const string kTokenKey = "PushNotificationToken";

		private DeviceNotifications _deviceNotifications;

		public string DeviceToken
		{
			get { return PlayerPrefs.GetString(kTokenKey, null); }
		}

		public void PromptForNotificationPermissions()
		{
			PreAuthorizationViewController.Present(new PreAuthorizationViewController(), ViewPresentation.Background);
		}

		public void SetDeviceToken()
		{
			try
			{
				if (_deviceNotifications == null)
				{
					_deviceNotifications = new DeviceNotificationsAndroid();
				}
				_deviceNotifications.RegisterForRemoteNotification();
				_deviceNotifications.GetNotificationTokenAsync(gameObject.name, "OnNotificationToken");
			}
			catch (System.NotSupportedException e)
			{
				Debug.LogWarning("PushNotificationManager: this device gives no notification token: " + e.Message);
			}
		}

		// Called by the device (SendMessage) with the token.
		private void OnNotificationToken(string token)
		{
			if (!string.IsNullOrEmpty(token))
			{
				PlayerPrefs.SetString(kTokenKey, token);
				PlayerPrefs.Save();
			}
		}
	}
}
