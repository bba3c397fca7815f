/*
 * Unwraps the guest user profile from a sign-out attempt response as a ProtobufMessage. It returns
 * null when the guest profile is absent or its contained message is not a ProtobufMessage.
 */
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.SocialSignOn
{
    public static class SocialSignOutAttemptResponseMessageExtensions
    {
        public static ProtobufMessage GetSocialUserProfileProtobufMessage(this SocialSignOutAttemptResponseMessage responseMessage) {
            ProtobufMessage socialUserProfileProtobufMessage = null;

            if (responseMessage.guestUserProfile != null) {
                // The as cast means a contained message of any other type also yields null, not an
                // exception.
                socialUserProfileProtobufMessage = responseMessage.guestUserProfile.GetContainedMessage () as ProtobufMessage;
            }

            return socialUserProfileProtobufMessage;
        }
    }
}
