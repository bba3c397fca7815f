/*
 * Turns a finished social-profile logout into a server-side Facebook sign-out and rebroadcasts the
 * outcome as static events. Awake subscribes to ProfileEvents.OnLogoutFinished and OnDestroy
 * unsubscribes. When the finished logout is for Facebook, PerformLogoutRequest asks
 * FacebookSocialSignOnHelper to sign out, passing the silent-logout flag from FacebookHelper. The
 * result callback dismisses the processing view, hands the result to the helper, and then raises
 * the success or failure event.
 */
using Belsavel.Core.SocialSignOn;
using Belsavel.Core.API;
using Belsavel.Core;
using Soomla.Profile;
using UnityEngine;

using Belsavel.UI;

namespace Belsavel.Core
{
	public class FBLogoutLinker : MonoBehaviour, IAPIRequestObserver
	{
		/// <summary>
		/// Occurs after the server logs out our user from their facebook account. 
		/// </summary>
		public static event FBLogoutEventCallback OnServerFBLogoutSuccess = delegate { };
		public static event FBLogoutFailedCallback OnServerFBLogoutFailed = delegate { };
		
		public delegate void FBLogoutEventCallback();
		public delegate void FBLogoutFailedCallback( ErrorMessage message );
		
		void Awake()
		{
			ProfileEvents.OnLogoutFinished += HandleOnFBLogoutFinished;
		}
		
		void OnDestroy()
		{
			ProfileEvents.OnLogoutFinished -= HandleOnFBLogoutFinished;
		}
		
		public void HandleOnFBLogoutFinished( Provider provider )
		{
			// Logouts from any other provider are ignored.
			if ( provider == Provider.FACEBOOK )
			{
				PerformLogoutRequest();
			}
		}
		
		protected void PerformLogoutRequest()
		{
			FacebookSocialSignOnHelper.Instance.SignOut( HandleSocialSignOutResult, Singleton<Belsavel.Social.FacebookHelper>.Instance.IsSilentLogOut );
		}
		
		#region IAPIRequestObserver implementation
		
		public void OnAPIRequestSuccess( IAPIRequest request, ResponseMessage response )
		{
		}
		
		public void OnAPIRequestError( IAPIRequest request, ResponseMessage response )
		{
		}
		
		#endregion
		
		private void HandleSocialSignOutResult( bool success, ResponseMessage response )
		{
			ProcessingViewController.Dismiss();
			// The helper processes the result before any listener of the static events runs.
			FacebookSocialSignOnHelper.Instance.HandleSignOutResult( success, response );
			if ( success )
			{
				if ( OnServerFBLogoutSuccess != null )
				{
					OnServerFBLogoutSuccess();
				}
			}
			else
			{
                if ( OnServerFBLogoutFailed != null )
                {
                    // Listeners can receive null when the sign-out failed without a response.
                    ErrorMessage message = null;
                    if (response != null) {
                        message = response.ErrorMessage;
                    }
				    OnServerFBLogoutFailed(message);
                }
			}
		}
	}
}
