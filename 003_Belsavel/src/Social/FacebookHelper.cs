using System;
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.SocialSignOn;
using Facebook.Unity;
using Soomla.Profile;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Social
{
	/// <summary>
	/// The game's side of Facebook, over the social SDK. Login signs in through the SDK, keeps the
	/// profile and then links the account with the game server (FBLoginLinker); a kept session the
	/// SDK signs back in at its start keeps its profile and only tells the server the friends again.
	/// Logout signs out of the SDK, and the logout linker on this object signs out of the server.
	/// Connected means signed in to the SDK and linked with the server; once linked, the server is
	/// told which friends play the game. App requests go through the SDK; app events are kept in
	/// LoggedEvents; a profile picture shows the default image.
	/// </summary>
	public class FacebookHelper : Singleton<FacebookHelper>
	{
		public static event Action FBAppDiedCallback = delegate { };

		private Action<FBUserProfile> _loginSuccess;
		private Action<string> _loginFailure;
		private Action<string, bool> _loginFailed;
		private readonly List<KeyValuePair<string, Dictionary<string, object>>> _loggedEvents = new List<KeyValuePair<string, Dictionary<string, object>>>();

		public static bool soomlaInitialized
		{
			get { return SoomlaProfile.Initialized; }
		}

		public FBUserProfile MyFBProfile { get; private set; }

		public bool IsSilentLogOut { get; private set; }

		public bool IsFacebookSDKConnected
		{
			get { return SoomlaProfile.IsLoggedIn(Provider.FACEBOOK); }
		}

		public bool IsConnected
		{
			get { return IsFacebookSDKConnected && FacebookSocialSignOnHelper.Instance.IsSignedIn(); }
		}

		public string MyAccessToken
		{
			get { return AccessToken.CurrentAccessToken != null ? AccessToken.CurrentAccessToken.TokenString : null; }
		}

		public string MyUserId
		{
			get { return AccessToken.CurrentAccessToken != null ? AccessToken.CurrentAccessToken.UserId : null; }
		}

		public IList<KeyValuePair<string, Dictionary<string, object>>> LoggedEvents
		{
			get { return _loggedEvents; }
		}

		private void Awake()
		{
			gameObject.GetOrAddComponent<FBLogoutLinker>();
			ProfileEvents.OnLoginFinished += HandleLoginFinished;
			FBLoginLinker.OnServerFBLoginSuccess += UpdateGameFriends;
		}

		protected override void OnDestroy()
		{
			ProfileEvents.OnLoginFinished -= HandleLoginFinished;
			FBLoginLinker.OnServerFBLoginSuccess -= UpdateGameFriends;
			base.OnDestroy();
		}

		public void Login(Action<FBUserProfile> success, Action<string> failure)
		{
			_loginSuccess = success;
			_loginFailure = failure;
			_loginFailed = null;
			SoomlaProfile.Login(Provider.FACEBOOK);
		}

		/// <summary>
		/// Success arrives through the login linker's events.
		/// </summary>
		public void Login(Action<string, bool> failed)
		{
			_loginSuccess = null;
			_loginFailure = null;
			_loginFailed = failed;
			SoomlaProfile.Login(Provider.FACEBOOK);
		}

		private void HandleLoginFinished(UserProfile profile, string payload)
		{
			if (profile == null || profile.Provider != Provider.FACEBOOK)
			{
				return;
			}
			if (AccessToken.CurrentAccessToken == null)
			{
				ReportLoginFailure("No access token after sign-in");
				return;
			}
			MyFBProfile = new FBUserProfile(profile);
			FacebookSocialSignOnHelper.Instance.StoreParameters(profile, MyAccessToken);
			// A session the SDK signed back in at its start, unasked, was linked before (the game's login carries its id):
			// the server is only told the friends again.
			if (_loginSuccess == null && _loginFailure == null && _loginFailed == null)
			{
				UpdateGameFriends(null);
				return;
			}
			var success = _loginSuccess;
			_loginSuccess = null;
			_loginFailure = null;
			_loginFailed = null;
			if (success != null)
			{
				success(MyFBProfile);
			}
			FBLoginLinker.PerformLoginRequest();
		}

		/// <summary>
		/// Sends the server the SDK's list of friends who play the game (its JSON as given).
		/// </summary>
		private void UpdateGameFriends(string[] appRequestIds)
		{
			FB.API("/me/friends", HttpMethod.GET, result =>
			{
				if (string.IsNullOrEmpty(result.Error))
				{
					new RequestBuilder(new FacebookUpdateGameFriendsMessage { RequestMessage = new RequestMessage("facebookUpdateGameFriends"), facebookGameFriends = result.RawResult }).Perform();
				}
			});
		}

		private void ReportLoginFailure(string message)
		{
			var failure = _loginFailure;
			var failed = _loginFailed;
			_loginSuccess = null;
			_loginFailure = null;
			_loginFailed = null;
			if (failure != null)
			{
				failure(message);
			}
			if (failed != null)
			{
				failed(message, false);
			}
		}

		public void Logout(Action success, Action<string> failure)
		{
			IsSilentLogOut = false;
			if (!IsFacebookSDKConnected)
			{
				if (failure != null)
				{
					failure("Not signed in to Facebook");
				}
				return;
			}
			SoomlaProfile.Logout(Provider.FACEBOOK);
			MyFBProfile = null;
			if (success != null)
			{
				success();
			}
		}

		public void Logout(Action<string> failed, bool silentLogout)
		{
			IsSilentLogOut = silentLogout;
			if (!IsFacebookSDKConnected)
			{
				if (failed != null)
				{
					failed("Not signed in to Facebook");
				}
				return;
			}
			SoomlaProfile.Logout(Provider.FACEBOOK);
			MyFBProfile = null;
		}

		/// <summary>
		/// Asks the server whether this account may sign out; didLogout runs when it may.
		/// </summary>
		public void AttemptToLogout(Action didLogout)
		{
			FacebookSocialSignOnHelper.Instance.AttemptToSignOut(() =>
			{
				if (didLogout != null)
				{
					didLogout();
				}
			});
		}

		/// <summary>
		/// The first-connect bonus is due while the player has never linked a Facebook account.
		/// </summary>
		public bool ShouldAwardLoginIncentive()
		{
			return !IsConnected && (!UserInfo.IsAvailable() || string.IsNullOrEmpty(UserInfo.Instance.FacebookId));
		}

		/// <summary>
		/// Sends a request through the SDK's request dialog to the chosen friends (with none chosen,
		/// to those picked in the dialog), signing in first if needed.
		/// </summary>
		public void AddAppRequest(string message, List<string> to, string title, string data, Action<string, List<string>> success, Action<string> failure, Action<string> loginFailure)
		{
			if (!IsFacebookSDKConnected)
			{
				Login(profile => AddAppRequest(message, to, title, data, success, failure, loginFailure), loginFailure);
				return;
			}
			FB.AppRequest(message, to, null, null, null, data, title, result =>
			{
				if (!string.IsNullOrEmpty(result.Error) || result.Cancelled)
				{
					if (failure != null)
					{
						failure(result.Error ?? "Request cancelled");
					}
					return;
				}
				if (success != null)
				{
					success(result.RequestID, new List<string>(result.To));
				}
			});
		}

		public void AddAppRequest(string message, List<string> to, string title, string data, Action<string, List<string>> success, Action<string> failure, Action<string, bool> loginFailed)
		{
			AddAppRequest(message, to, title, data, success, failure, loginFailed == null ? null : (Action<string>)(error => loginFailed(error, false)));
		}

		/// <summary>
		/// The app requests this player received, from the SDK's Graph API.
		/// </summary>
		public void GetAllAppRequests(Action<List<JSONObject>> success, Action<string> failure)
		{
			if (!IsFacebookSDKConnected)
			{
				if (failure != null)
				{
					failure("Not signed in to Facebook");
				}
				return;
			}
			FB.API("/me/apprequests", HttpMethod.GET, result =>
			{
				if (!string.IsNullOrEmpty(result.Error))
				{
					if (failure != null)
					{
						failure(result.Error);
					}
					return;
				}
				var requests = new JSONObject(result.RawResult).GetField("data");
				if (success != null)
				{
					success(requests != null ? requests.list : new List<JSONObject>());
				}
			});
		}

		public string GraphProfilePictureUrlForFbuid(string fbuid, string type, bool https = false)
		{
			return string.Format("{0}://graph.facebook.com/{1}/picture?type={2}", https ? "https" : "http", fbuid, type);
		}

		public IEnumerator DownloadProfileImageForFbuid(string fbuid, string type, Image image, string defaultImage, bool useCache = true)
		{
			if (image == null || string.IsNullOrEmpty(defaultImage))
			{
				yield break;
			}
			var request = AssetManager.Instance.LoadAsset(defaultImage, typeof(Texture2D), true);
			while (!request.IsFinished)
			{
				yield return null;
			}
			var texture = request.Asset<Texture2D>();
			if (texture != null && image != null)
			{
				image.sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
			}
		}

		public void LogAppEvent(AppEventType eventType, float? valueToSum, Dictionary<string, object> parameters)
		{
			_loggedEvents.Add(new KeyValuePair<string, Dictionary<string, object>>(eventType.ToString(), parameters));
			Debug.Log("FacebookHelper: app event " + eventType);
		}

		public void LogPurchaseEvent(float amount, string currency, Dictionary<string, object> parameters)
		{
			_loggedEvents.Add(new KeyValuePair<string, Dictionary<string, object>>("Purchased " + amount + " " + currency, parameters));
			Debug.Log("FacebookHelper: purchase event " + amount + " " + currency);
		}
	}
}
