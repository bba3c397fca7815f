// Stands in for the Adjust SDK (com.adjust.sdk Adjust, AdjustConfig, AdjustEvent); compiled with the game to take its Adjust enums. Sends nothing: it logs.
using UnityEngine;

namespace com.adjust.sdk
{
	public class AdjustConfig
	{
		internal readonly string appToken;
		internal readonly AdjustEnvironment environment;
		internal AdjustLogLevel logLevel = AdjustLogLevel.Info;
		internal bool sendInBackground, launchDeferredDeeplink;

		public AdjustConfig(string appToken, AdjustEnvironment environment) { this.appToken = appToken; this.environment = environment; }
		public void setLogLevel(AdjustLogLevel logLevel) { this.logLevel = logLevel; }
		public void setSendInBackground(bool sendInBackground) { this.sendInBackground = sendInBackground; }
		public void setLaunchDeferredDeeplink(bool launchDeferredDeeplink) { this.launchDeferredDeeplink = launchDeferredDeeplink; }
	}

	public class AdjustEvent
	{
		internal readonly string eventToken;
		internal double? revenue;
		internal string currency, transactionId;

		public AdjustEvent(string eventToken) { this.eventToken = eventToken; }
		public void setRevenue(double amount, string currency) { revenue = amount; this.currency = currency; }
		public void setTransactionId(string transactionId) { this.transactionId = transactionId; }
	}

	public class Adjust : MonoBehaviour
	{
		static AdjustConfig _config;

		/// <summary>
		/// Stores only the first config and logs it, whereas the Adjust SDK starts its native
		/// tracker here.
		/// </summary>
		public static void start(AdjustConfig adjustConfig)
		{
			if (_config != null || adjustConfig == null) return;
			_config = adjustConfig;
			if (_config.logLevel <= AdjustLogLevel.Info) Debug.Log("Adjust: started for app " + _config.appToken + " (" + _config.environment + ")");
		}

		// Events tracked before start are dropped, as the SDK would.
		public static void trackEvent(AdjustEvent adjustEvent)
		{
			if (_config == null || adjustEvent == null) { Debug.LogWarning("Adjust: event dropped, the SDK is not started"); return; }
			// Events are silently skipped above Info level; in the Adjust SDK the log level only
			// filters logging, and events are still sent.
			if (_config.logLevel > AdjustLogLevel.Info) return;
			string revenue = adjustEvent.revenue.HasValue ? " revenue " + adjustEvent.revenue.Value + " " + adjustEvent.currency : "";
			Debug.Log("Adjust: event " + adjustEvent.eventToken + revenue + (adjustEvent.transactionId != null ? " transaction " + adjustEvent.transactionId : ""));
		}
	}
}
