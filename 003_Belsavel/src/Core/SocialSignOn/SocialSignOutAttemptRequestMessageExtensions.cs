/*
 * Fills a sign-out attempt request with the given network-to-id map, wrapped in a
 * StringToStringDictionaryMessage, and the shared sign-on API version, returning the same message.
 */
using Belsavel.Core.Protobuf;
using System.Collections.Generic;

namespace Belsavel.Core.SocialSignOn
{
    public static class SocialSignOutAttemptRequestMessageExtensions
    {
        public static SocialSignOutAttemptRequestMessage Initialize(this SocialSignOutAttemptRequestMessage message, Dictionary<string, string> socialIds)
        {
            var socialIdsMessage = new StringToStringDictionaryMessage() { data = socialIds };
            message.socialIds = socialIdsMessage;
            message.apiVersion = AppConstants.SharedConstants.Instance.SocialSignOnApiVersion;
					
            return message;
        }
    }
}
