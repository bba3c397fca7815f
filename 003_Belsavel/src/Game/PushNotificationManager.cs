using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Game.UI;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
	/// <summary>
	/// Asks the player to allow push notifications (the pre-authorization dialog) and, once
	/// allowed, asks the device for its notification token, which is kept in PlayerPrefs and sent
	/// to the server. While the application is paused, the local notifications the registered
	/// collectors give are scheduled on the device; on resume they are cancelled.
	/// </summary>
	public class PushNotificationManager : Singleton<PushNotificationManager>
	{
		private const string kTokenKey = "PushNotificationToken";

		private readonly List<ILocalNotificationCollector> _collectors = new List<ILocalNotificationCollector>();

		public string DeviceToken
		{
			get { return PlayerPrefs.GetString(kTokenKey, null); }
		}

		/// <summary>
		/// One collector of each kind: registering another of the same kind replaces it.
		/// </summary>
		public void RegisterLocalNotificationCollector(ILocalNotificationCollector collector)
		{
			_collectors.RemoveAll(registered => registered.GetType() == collector.GetType());
			_collectors.Add(collector);
		}

		public void PromptForNotificationPermissions()
		{
			PreAuthorizationViewController.Present(new PreAuthorizationViewController(), ViewPresentation.Background);
		}

		public void SetDeviceToken()
		{
			DeviceNotifications.Instance.RegisterForRemoteNotification();
			DeviceNotifications.Instance.GetNotificationTokenAsync(gameObject.name, "OnNotificationToken");
		}

		// Called by the device (SendMessage) with the token.
		private void OnNotificationToken(string token)
		{
			if (!string.IsNullOrEmpty(token))
			{
				PlayerPrefs.SetString(kTokenKey, token);
				PlayerPrefs.Save();
				new RequestBuilder(new SetDeviceTokenMessage { deviceToken = token }).Perform();
			}
		}

		private void OnApplicationPause(bool paused)
		{
			DeviceNotifications.Instance.CancelAllLocalNotifications();
			if (!paused || !UserInfo.IsAvailable() || !UserInfo.Instance.AllLocalNotificationEnabled)
			{
				return;
			}
			foreach (var collector in _collectors)
			{
				foreach (var notification in collector.FetchScheduledLocalNotification())
				{
					DeviceNotifications.Instance.ScheduleNotification(notification.TimeRemaining, notification.NotificationMessage,
						notification.Header, notification.Category, notification.SummaryText);
				}
			}
		}
	}
}
