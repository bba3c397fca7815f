using Soomla.Profile;
using Belsavel.Social;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Belsavel.Core.SocialSignOn
{
	/// <summary>
	/// Helps interacting with SocialSignOnManager to sign in/out to Facebook, and stores fb info like name/profile picture
	/// </summary>
	public class FacebookSocialSignOnHelper
	{
		public string name;
		public string firstName;
		public string appRequests;
		private string _facebookId;
		private string _socialId;
		private string _profileJson;
		private string _accessToken;
		private static FacebookSocialSignOnHelper _instance;

		/// <summary>
		/// Created lazily on first access and kept for the app's lifetime.
		/// </summary>
		public static FacebookSocialSignOnHelper Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new FacebookSocialSignOnHelper();
				}
				return _instance;
			}
		}

		/// <summary>
		/// Determines whether the social id that was last signed into is the same as the one that is signed in.
		/// </summary>
		/// <returns><c>true</c>, if signed in was ised, <c>false</c> otherwise.</returns>
		public bool IsSignedIn()
		{
			// False until StoreParameters has set _socialId, and again after a successful sign-out
			// clears it.
			if (!String.IsNullOrEmpty(_socialId))
			{
				return _socialId.Equals(SocialSignOnManager.Instance.GetSocialId(SocialConstants.kFacebook));
			}
			return false;
		}

		/// <summary>
		/// Stores the parameters needed to sign in, so that SignIn() can be invoked at a later time.
		/// </summary>
		/// <param name="profile">Profile.</param>
		/// <param name="accessToken">Access token.</param>
		public void StoreParameters(UserProfile profile, string accessToken)
		{
			var userProfileHelper = new FBUserProfile(profile);
			name = userProfileHelper.Fullname;
			firstName = userProfileHelper.FirstName;
			_facebookId = userProfileHelper.Fbuid;
			// The social id is the token for business, not the Fbuid. IsSignedIn compares this
			// value with the one the manager stored.
			_socialId = userProfileHelper.TokenForBusiness;
			_profileJson = profile.OriginalJSON;
			_accessToken = accessToken;
		}

		/// <summary>
		/// Attempt to sign in with the parameters stored by StoreParameters()
		/// </summary>
		/// <param name="callback">Callback.</param>
		public void SignIn(SocialSignOnManager.SocialSignInCallback callback)
		{			
			var loginParameters = new FacebookSignInParametersMessage();
			loginParameters.fbuid = _facebookId;
			// The profile JSON is sent only RSA-encrypted, and the field stays unset when there is
			// no profile.
			if (!String.IsNullOrEmpty(_profileJson)) 
			{
				loginParameters.fbProfile = EncryptRSA.Encrypt(_profileJson);
			}
			loginParameters.facebookAccessToken = _accessToken;
			// appRequests are attached only when present, so an empty string is never sent.
			if (!String.IsNullOrEmpty(appRequests))
			{
				loginParameters.appRequests = appRequests;
			}
		
			SocialSignOnManager.Instance.SignInToNetwork(SocialConstants.kFacebook, _socialId, callback, loginParameters);
		}

		/// <summary>
		/// Handles the result of a sign in.
		/// </summary>
		/// <param name="success">If set to <c>true</c> success.</param>
		/// <param name="response">Response.</param>
		public void HandleSignInResult(bool success, API.ResponseMessage response)
		{
			if (success)
			{
				// Only the fbuid is kept as an additional id. The profile and access token are not
				// cached.
				var loginParameters = new FacebookSignInParametersMessage();
				loginParameters.fbuid = _facebookId;
				SocialSignOnManager.Instance.UpdateAdditionalIds(loginParameters, SocialConstants.kFacebook);
				UserInfo.Instance.FacebookId = _facebookId;
			}
			else
			{
				// A failed sign-in drops the cached Facebook parameters, both in memory and on
				// disk.
				SocialSignOnManager.Instance.RemoveAdditionalIds(SocialConstants.kFacebook);
			}
		}

		/// <summary>
		/// Attempt to see if user can sign out
		/// </summary>
		/// <param name="callback">Callback.</param>
		public void AttemptToSignOut(SocialSignOnManager.SocialSignOutAttemptCallback callback)
		{	
			SocialSignOnManager.Instance.SocialSignOutAttemptForNetwork(SocialConstants.kFacebook, callback);
		}

		/// <summary>
		/// Sign out
		/// </summary>
		/// <param name="callback">Callback.</param>
		/// <param name="silentSignOut">Silently signs out of social network and skips network request call</param>
		public void SignOut(SocialSignOnManager.SocialSignOutCallback callback, bool silentSignOut)
		{
			// Tracked before branching, so silent sign-outs are logged too.
			JalneLioSocialSignOnTracker.TrackSocialSignOnEvent(true, "loginFlow", null, "facebookLogout", null, null, null);
			if (!silentSignOut)
			{
				SocialSignOnManager.Instance.SignOutOfNetwork(SocialConstants.kFacebook, callback);
			}
			else
			{
				// Reports success without a server call. The fields here stay set until
				// HandleSignOutResult runs with success.
				callback(true, null);
			}
		}


		/// <summary>
		/// Handles the result of a sign out.
		/// </summary>
		/// <param name="success">If set to <c>true</c> success.</param>
		/// <param name="response">Response.</param>
		public void HandleSignOutResult(bool success, API.ResponseMessage response)
		{
			if (success)
			{
				SocialSignOnManager.Instance.RemoveAdditionalIds(SocialConstants.kFacebook);
				// Clearing _socialId makes IsSignedIn return false from now on.
				name = null;
				firstName = null;
				_facebookId = null;
				_socialId = null;
				_profileJson = null;
				_accessToken = null;
				appRequests = null;
			}
		}

		/// <summary>
		/// Updates the profile of the currently signed in facebook profile
		/// </summary>
		/// <param name="userProfileString">User profile string.</param>
		public void UpdateProfile(string userProfileString)
		{
            var stringToStringDictionary = new Protobuf.StringToStringDictionaryMessage
            {
                data = new Dictionary<string, string>
                {
                    { SocialConstants.kFacebook, userProfileString }
                }
            };

			// The profile is keyed by network, serialized, Base64-encoded, then encrypted. The
			// request has no callback, so its result is not handled here.
			var msg = new UpdateSocialProfileMessage{ socialProfile = EncryptRSA.Encrypt(Convert.ToBase64String(stringToStringDictionary.Serialize())) };
			var request = new API.RequestBuilder(msg);
			request.Perform();
		}
	}
}
