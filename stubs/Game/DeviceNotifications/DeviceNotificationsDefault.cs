// Stands in for the operating system's local and push notification service (the player's DeviceNotifications off
// Android); compiled with the game to derive from its DeviceNotifications. Keeps what is scheduled and cancelled and
// hands out a push token.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
	public class DeviceNotificationsDefault : DeviceNotifications
	{
		public class Notification
		{
			public int Seconds;
			public string Message, Header, SummaryText;
			public int Category;
		}

		static readonly string DeviceToken = Guid.NewGuid().ToString("N");

		/// <summary>
		/// The notifications waiting to be delivered, and how many were cancelled so far.
		/// </summary>
		public static readonly List<Notification> Scheduled = new List<Notification>();
		public static int Cancelled { get; private set; }
		static bool _registered = true;

		public override string NotificationToken
		{
			get { return _registered ? DeviceToken : null; }
		}

		public override string RegistrationError
		{
			get { return string.Empty; }
		}

		// The token reaches the named object on the next frame, as the device's answer would.
		public override void GetNotificationTokenAsync(string returnGameObject, string functionName)
		{
			var receiver = GameObject.Find(returnGameObject);
			if (receiver == null || !_registered) return;
			var component = receiver.GetComponent<MonoBehaviour>();
			component.StartCoroutine(Answer(receiver, functionName));
		}

		static System.Collections.IEnumerator Answer(GameObject receiver, string functionName)
		{
			yield return null;
			if (receiver != null) receiver.SendMessage(functionName, DeviceToken, SendMessageOptions.DontRequireReceiver);
		}

		public override void RegisterForRemoteNotification() { _registered = true; }

		public override void UnregisterForRemoteNotification() { _registered = false; }

		public override void ScheduleNotification(int seconds, string message, string header, int category, string summaryText)
		{
			Scheduled.Add(new Notification { Seconds = seconds, Message = message, Header = header ?? Application.productName, Category = category, SummaryText = summaryText });
			Debug.Log(string.Format("[Notifications] scheduled in {0} s: {1}", seconds, message));
		}

		public override void CancelAllLocalNotifications()
		{
			if (Scheduled.Count > 0) Debug.Log("[Notifications] cancelled " + Scheduled.Count);
			Cancelled += Scheduled.Count;
			Scheduled.Clear();
		}

		public override void ClearAllLocalNotifications() { }

		public override void ClearAllRemoteNotifications() { }
	}
}
