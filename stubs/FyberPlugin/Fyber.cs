// Stands in for the Fyber ads SDK (FyberPlugin): requests are answered with a blank ad that plays through and reports how it ended.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FyberPlugin
{
	public enum AdFormat { UNKNOWN, REWARDED_ACTION, INTERSTITIAL }
	public enum AdStatus { OK, Error }

	public class Settings { }

	public sealed class Fyber
	{
		internal static Fyber Started;
		internal readonly string AppId;
		internal string SecurityToken, UserId;
		internal Dictionary<string, string> Parameters = new Dictionary<string, string>();

		Fyber(string appId) { AppId = appId; }

		public static Fyber With(string appId) { return new Fyber(appId); }
		public Fyber WithSecurityToken(string securityToken) { SecurityToken = securityToken; return this; }
		public Fyber WithUserId(string userId) { UserId = userId; return this; }
		public Fyber WithParameters(Dictionary<string, string> parameters) { Parameters = new Dictionary<string, string>(parameters); return this; }

		public Settings Start()
		{
			Started = this;
			PluginBridgeComponent.Ensure();
			return new Settings();
		}
	}

	public static class FyberCallback
	{
		public static event Action<Ad> AdAvailable;
		public static event Action<AdFormat> AdNotAvailable;
		public static event Action<RequestError> RequestFail;
		public static event Action<string> NativeError;
		public static event Action<Ad> AdStarted;
		public static event Action<AdResult> AdFinished;

		internal static void OnAdAvailable(Ad ad) { AdAvailable?.Invoke(ad); }
		internal static void OnAdNotAvailable(AdFormat format) { AdNotAvailable?.Invoke(format); }
		internal static void OnRequestFail(RequestError error) { RequestFail?.Invoke(error); }
		internal static void OnNativeError(string message) { NativeError?.Invoke(message); }
		internal static void OnAdStarted(Ad ad) { AdStarted?.Invoke(ad); }
		internal static void OnAdFinished(AdResult result) { AdFinished?.Invoke(result); }
	}

	public class RequestError
	{
		internal RequestError(string description) { Description = description; }
		public string Description { get; private set; }
	}

	public class Ad
	{
		bool _started;
		internal Ad(AdFormat format) { AdFormat = format; }
		public AdFormat AdFormat { get; private set; }

		// Plays a blank ad: started on the next frame, closed after being watched to the end on the frame after.
		public void Start()
		{
			if (_started)
			{
				PluginBridgeComponent.Post(() => FyberCallback.OnAdFinished(new AdResult(AdFormat, AdStatus.Error, "ad already played")));
				return;
			}
			_started = true;
			PluginBridgeComponent.Post(() =>
			{
				FyberCallback.OnAdStarted(this);
				PluginBridgeComponent.Post(() => FyberCallback.OnAdFinished(new AdResult(AdFormat, AdStatus.OK, "CLOSE_FINISHED")));
			});
		}
	}

	public class AdResult
	{
		internal AdResult(AdFormat format, AdStatus status, string message) { AdFormat = format; Status = status; Message = message; }
		public AdFormat AdFormat { get; private set; }
		public AdStatus Status { get; private set; }
		public string Message { get; private set; }
	}

	public abstract class Requester<T, V> where T : Requester<T, V>
	{
		protected abstract AdFormat Format { get; }

		// Answers on the next frame: an ad once the SDK is started, a failed request before.
		public void Request()
		{
			var format = Format;
			if (Fyber.Started == null)
				PluginBridgeComponent.Post(() => FyberCallback.OnRequestFail(new RequestError("The SDK was not started")));
			else
				PluginBridgeComponent.Post(() => FyberCallback.OnAdAvailable(new Ad(format)));
		}
	}

	public sealed class RewardedVideoRequester : Requester<RewardedVideoRequester, object>
	{
		bool _notifyUserOnCompletion = true;
		RewardedVideoRequester() { }
		protected override AdFormat Format { get { return AdFormat.REWARDED_ACTION; } }
		public static RewardedVideoRequester Create() { return new RewardedVideoRequester(); }
		/// <summary>
		/// The flag is stored but has no effect here, while the real SDK can show the user a notice
		/// when a rewarded video completes.
		/// </summary>
		public RewardedVideoRequester NotifyUserOnCompletion(bool shouldNotifyUserOnCompletion) { _notifyUserOnCompletion = shouldNotifyUserOnCompletion; return this; }
	}

	public sealed class InterstitialRequester : Requester<InterstitialRequester, object>
	{
		InterstitialRequester() { }
		protected override AdFormat Format { get { return AdFormat.INTERSTITIAL; } }
		public static InterstitialRequester Create() { return new InterstitialRequester(); }
	}

	public sealed class User
	{
		internal static readonly Dictionary<string, string> CustomValues = new Dictionary<string, string>();
		public static void PutCustomValue(string key, string value) { CustomValues[key] = value; }
	}

	// Delivers the SDK's callbacks on the main loop, one frame after they were caused.
	public class PluginBridgeComponent : MonoBehaviour
	{
		static PluginBridgeComponent _instance;
		static readonly List<Action> _pending = new List<Action>();

		internal static void Ensure()
		{
			if (_instance != null) return;
			var go = new GameObject("FyberPluginBridge");
			DontDestroyOnLoad(go);
			_instance = go.AddComponent<PluginBridgeComponent>();
		}

		internal static void Post(Action callback)
		{
			Ensure();
			_pending.Add(callback);
		}

		void Update()
		{
			var now = _pending.ToArray();
			_pending.Clear();
			foreach (var callback in now) callback();
		}

		/// <summary>
		/// This stub only logs whether Start was called, whereas the real SDK opens its integration
		/// test suite screen.
		/// </summary>
		public static void StaticShowTestSuite() { Debug.Log("Fyber test suite: SDK " + (Fyber.Started != null ? "started" : "not started")); }
	}
}
