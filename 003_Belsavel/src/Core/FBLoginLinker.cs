using Belsavel.Core.API;
using Belsavel.Core.SocialSignOn;

namespace Belsavel.Core
{
	/// <summary>
	/// Links a Facebook sign-in with the game server: after the social SDK has signed the player
	/// in, PerformLoginRequest signs in to the server with the stored Facebook parameters and raises
	/// OnServerFBLoginSuccess (with the ids of the app requests sent along) or OnServerFBLoginFailed.
	/// </summary>
	public static class FBLoginLinker
	{
		public delegate void FBLoginEventCallback(string[] appRequestIds);
		public delegate void FBLoginFailedCallback(ErrorMessage message);

		public static event FBLoginEventCallback OnServerFBLoginSuccess = delegate { };
		public static event FBLoginFailedCallback OnServerFBLoginFailed = delegate { };

		public static void PerformLoginRequest()
		{
			FacebookSocialSignOnHelper.Instance.SignIn(HandleSocialSignInResult);
		}

		private static void HandleSocialSignInResult(bool success, ResponseMessage response, bool userCancelled)
		{
			var helper = FacebookSocialSignOnHelper.Instance;
			helper.HandleSignInResult(success, response);
			if (success)
			{
				string[] appRequestIds = string.IsNullOrEmpty(helper.appRequests) ? new string[0] : helper.appRequests.Split(',');
				helper.appRequests = null;
				OnServerFBLoginSuccess(appRequestIds);
			}
			else
			{
				OnServerFBLoginFailed(response != null ? response.ErrorMessage : null);
			}
		}
	}
}
