// Stands in for Soomla Profile (Soomla.Profile): signs in to Facebook (the Facebook stand-in) when asked, and again at
// Initialize while the Facebook stand-in keeps a signed-in user's token; raises the profile events.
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

	// The sign-in side: nothing is signed in until Login is called or Initialize finds a kept session.
	public static class SoomlaProfile
	{
		static readonly Dictionary<Provider, UserProfile> _signedIn = new Dictionary<Provider, UserProfile>();
		public static bool Initialized { get; private set; }

		// Once a process: the Facebook session the SDK kept on the device (its saved token) is logged in again, then
		// initialization finishes.
		public static void Initialize()
		{
			if (Initialized) return;
			var user = Facebook.Unity.FB.SavedSignIn();
			if (user != null) LoggedIn(Provider.FACEBOOK, user, "");
			Initialized = true;
			ProfileEvents.OnSoomlaProfileInitialized();
		}

		public static bool IsLoggedIn(Provider provider) { return _signedIn.ContainsKey(provider); }

		public static UserProfile GetStoredUserProfile(Provider provider)
		{
			UserProfile p;
			return _signedIn.TryGetValue(provider, out p) ? p : null;
		}

		// Signs in to Facebook through the Facebook stand-in (its test user); the profile carries the user's id as the token for business.
		public static void Login(Provider provider, string payload = "")
		{
			var user = Facebook.Unity.FB.SignIn();
			if (user != null) LoggedIn(provider, user, payload);
		}

		static void LoggedIn(Provider provider, Facebook.Unity.FB.User user, string payload)
		{
			var profile = new UserProfile
			{
				Provider = provider, ProfileId = user.Id, FirstName = user.FirstName, LastName = user.LastName,
				OriginalJSON = "{\"id\":" + Facebook.Unity.FB.Quote(user.Id) + ",\"name\":" + Facebook.Unity.FB.Quote(user.Name) + ",\"first_name\":" + Facebook.Unity.FB.Quote(user.FirstName)
					+ ",\"last_name\":" + Facebook.Unity.FB.Quote(user.LastName) + ",\"token_for_business\":" + Facebook.Unity.FB.Quote(user.Id) + "}",
			};
			_signedIn[provider] = profile;
			ProfileEvents.OnLoginFinished(profile, payload);
		}

		public static void Logout(Provider provider)
		{
			if (!_signedIn.Remove(provider)) return;
			if (provider == Provider.FACEBOOK) Facebook.Unity.FB.SignOut();
			ProfileEvents.OnLogoutFinished(provider);
		}
	}
}
