/*
 * Two extension methods fill a social sign-out message and a social user-profile request the same
 * way: they wrap the caller's social id map in a string dictionary message, stamp the shared
 * sign-on API version, and return the same instance for chaining.
 */
using System.Collections.Generic;

using Belsavel.Core.Protobuf;

namespace Belsavel.Core.SocialSignOn
{
	public static class SocialSignOutMessageExtensions
	{
		public static SocialSignOutMessage Initialize(this SocialSignOutMessage message, Dictionary<string, string> socialIds)
		{
			message.socialIds = new StringToStringDictionaryMessage { data = socialIds };
			// The version is read from the shared constants each call.
			message.apiVersion = AppConstants.SharedConstants.Instance.SocialSignOnApiVersion;
			return message;
		}
	}

	public static class SocialUserProfileRequestMessageExtensions
	{
		public static SocialUserProfileRequestMessage Initialize(this SocialUserProfileRequestMessage message, Dictionary<string, string> socialIds)
		{
			// The same wrapping as the sign-out message keeps both requests carrying identical id
			// payloads.
			message.socialIds = new StringToStringDictionaryMessage { data = socialIds };
			message.apiVersion = AppConstants.SharedConstants.Instance.SocialSignOnApiVersion;
			return message;
		}
	}
}
