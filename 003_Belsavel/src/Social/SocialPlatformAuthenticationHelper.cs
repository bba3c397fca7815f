/*
 * Reports whether social login may start automatically: the shared constants'
 * AutomaticLoginToSocialPlatform flag when they are available, otherwise false; Cleanup does
 * nothing.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Social
{
    public class SocialPlatformAuthenticationHelper : ISocialPlatformAuthenticationHelper
    {
		public SocialPlatformAuthenticationHelper(){}

		public void Cleanup()
		{

		}

		public bool CanAuthenticateAutomatically()
		{
	        if (AppConstants.SharedConstants.IsAvailable())
	        {
	            return AppConstants.SharedConstants.Instance.AutomaticLoginToSocialPlatform;
	        }
	        else
	        {
	            return false;
	        }
		}
	}
}
