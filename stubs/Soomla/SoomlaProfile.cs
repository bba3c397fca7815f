// Stands in for Soomla Profile (Soomla.Profile): signs in a local user only when asked, and raises the profile events.
using System;
using System.Collections.Generic;

namespace Soomla.Profile
{
	public sealed class Provider
	{
		readonly string _name;
		Provider(string name) { _name = name; }
		public static readonly Provider FACEBOOK = new Provider("facebook");
		public override string ToString() { return _name; }
	}

	public class UserProfile
	{
		public Provider Provider;
		public string ProfileId;
		public string FirstName;
		public string LastName;
		public string OriginalJSON;
	}

	public class ProfileEvents : UnityEngine.MonoBehaviour
	{
		public static Action OnSoomlaProfileInitialized = delegate { };
		public static Action<UserProfile, string> OnLoginFinished = delegate { };
		public static Action<Provider> OnLogoutFinished = delegate { };
	}

	// The sign-in side: nothing is signed in until Login is called.
	public static class SoomlaProfile
	{
		static readonly Dictionary<Provider, UserProfile> _signedIn = new Dictionary<Provider, UserProfile>();
		public static bool Initialized { get; private set; }

		public static void Initialize()
		{
			Initialized = true;
			ProfileEvents.OnSoomlaProfileInitialized();
		}

		public static bool IsLoggedIn(Provider provider) { return _signedIn.ContainsKey(provider); }

		public static UserProfile GetStoredUserProfile(Provider provider)
		{
			UserProfile p;
			return _signedIn.TryGetValue(provider, out p) ? p : null;
		}

		// Signs in the person at this machine under a stable local id.
		public static void Login(Provider provider, string payload = "")
		{
			string user = Environment.UserName;
			if (string.IsNullOrEmpty(user)) user = "player";
			uint hash = 2166136261;
			foreach (char c in user) hash = (hash ^ c) * 16777619;
			string id = "local" + hash;
			var profile = new UserProfile
			{
				Provider = provider, ProfileId = id, FirstName = user, LastName = "",
				OriginalJSON = "{\"id\":\"" + id + "\",\"name\":\"" + Escape(user) + "\",\"first_name\":\"" + Escape(user) + "\",\"last_name\":\"\",\"token_for_business\":\"" + id + "\"}",
			};
			_signedIn[provider] = profile;
			if (provider == Provider.FACEBOOK) Facebook.Unity.AccessToken.CurrentAccessToken = new Facebook.Unity.AccessToken(Guid.NewGuid().ToString("N"), id);
			ProfileEvents.OnLoginFinished(profile, payload);
		}

		public static void Logout(Provider provider)
		{
			if (!_signedIn.Remove(provider)) return;
			if (provider == Provider.FACEBOOK) Facebook.Unity.AccessToken.CurrentAccessToken = null;
			ProfileEvents.OnLogoutFinished(provider);
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\"", "\\\""); }
	}
}
