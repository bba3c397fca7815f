using System;
using UnityEngine;

namespace Belsavel.Social
{
	/// <summary>
	/// The platform's game services (Google Play Games on Android): sign-in, leaderboards and
	/// achievements. This player has no game services, so sign-in is refused and scores and
	/// achievements are not recorded; each callback reports that.
	/// </summary>
	public class SocialPlatformUtils : Singleton<SocialPlatformUtils>
	{
		public const string kNetworkName = "googleplay";

		private bool _authenticated;
		private string _userName;

		public string GetNetworkName()
		{
			return kNetworkName;
		}

		public bool Authenticated()
		{
			return _authenticated;
		}

		public string GetUserName()
		{
			return _authenticated ? _userName : string.Empty;
		}

		public void Authenticate()
		{
			Authenticate(true, null);
		}

		public void Authenticate(bool interactive)
		{
			Authenticate(interactive, null);
		}

		public void Authenticate(Action<bool> callback)
		{
			Authenticate(true, callback);
		}

		private void Authenticate(bool interactive, Action<bool> callback)
		{
			_authenticated = false;
			_userName = null;
			Debug.Log("SocialPlatformUtils: no " + kNetworkName + " game services on this player");
			if (callback != null)
			{
				callback(false);
			}
		}

		public void SignOut()
		{
			SignOut(false);
		}

		public void SignOut(bool silent)
		{
			_authenticated = false;
			_userName = null;
		}

		public void ReportScore(int score, string leaderboardId, Action<bool> callback)
		{
			if (callback != null)
			{
				callback(_authenticated);
			}
		}

		public void UnlockAchievement(string achievementId, Action<bool> callback)
		{
			if (callback != null)
			{
				callback(_authenticated);
			}
		}

		public void ShowAchievementUI()
		{
			if (!_authenticated)
			{
				Debug.Log("SocialPlatformUtils: not signed in to " + kNetworkName);
			}
		}
	}
}
