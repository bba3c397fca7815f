/*
 * Extension readers that pull social sign-on results out of a generic ResponseMessage. Each method
 * checks that callResult.returnMessage exists, unwraps it with GetContainedMessage, and tests the
 * result against the response type it expects. When the message is absent or of another type, the
 * method returns a neutral default instead of throwing: an empty dictionary, null or false. The
 * dictionary readers hand back the message's own data object.
 */
using System.Collections.Generic;
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.SocialSignOn
{
    public static class SocialSignOnResponseMessageExtensions
    {
        /// <summary>
        /// Returns the login response's social id map, or an empty dictionary if there is no return
        /// message, it is not a LoginResponseMessage, or the map is missing.
        /// </summary>
        public static Dictionary<string, string> GetSocialIdsWithSocialAccountFromLoginResponseMessage(this ResponseMessage responseMessage) {
            var socialIdWithSocialAccount = new Dictionary<string, string>();

            if (responseMessage.callResult.returnMessage != null) {
                var loginResponseMessage = responseMessage.callResult.returnMessage.GetContainedMessage() as LoginResponseMessage;

                if (loginResponseMessage != null && loginResponseMessage.socialIdsWithSocialAccount != null) {
                    // If the map object exists but its data is null, null is returned instead of
                    // an empty dictionary.
                    socialIdWithSocialAccount = loginResponseMessage.socialIdsWithSocialAccount.data;
                }
            }

            return socialIdWithSocialAccount;
        }

        /// <summary>
        /// Returns null unless the contained message is a SocialUserProfileResponseMessage.
        /// </summary>
        public static SocialUserProfileResponseMessage GetSocialUserProfileResponseMessage(this ResponseMessage responseMessage) {
            SocialUserProfileResponseMessage socialUserProfileResponseMessage = null;

            if (responseMessage.callResult.returnMessage != null) {
                socialUserProfileResponseMessage = responseMessage.callResult.returnMessage.GetContainedMessage() as SocialUserProfileResponseMessage;
            }

            return socialUserProfileResponseMessage;
        }

        /// <summary>
        /// Returns null unless the contained message is a SocialSignOutAttemptResponseMessage.
        /// </summary>
        public static SocialSignOutAttemptResponseMessage GetSocialSignOutAttemptResponseMessage(this ResponseMessage responseMessage) {
            SocialSignOutAttemptResponseMessage socialSignOutAttemptResponseMessage = null;

            if (responseMessage.callResult.returnMessage != null) {
                socialSignOutAttemptResponseMessage = responseMessage.callResult.returnMessage.GetContainedMessage() as SocialSignOutAttemptResponseMessage;
            }

            return socialSignOutAttemptResponseMessage;
        }

        /// <summary>
        /// Accepts either a social sign-in response or a login response, because both carry the
        /// same socialIdsWithSocialAccount map; any other type yields an empty dictionary.
        /// </summary>
        public static Dictionary<string, string> GetSocialIdsWithSocialAccountFromSocialSignInResponse(this ResponseMessage responseMessage) {
            var socialIdsWithSocialAccountFromSocialSignInResponse = new Dictionary<string, string>();

            if (responseMessage.callResult.returnMessage != null) {
                var socialSignInResponseMessage = responseMessage.callResult.returnMessage.GetContainedMessage();

                if (socialSignInResponseMessage != null) {
                    StringToStringDictionaryMessage stringToStringDictionary = null;

                    if (socialSignInResponseMessage is SocialSignInResponseMessage) {
                        stringToStringDictionary = ((SocialSignInResponseMessage)socialSignInResponseMessage).socialIdsWithSocialAccount;
                    }
                    else if (socialSignInResponseMessage is LoginResponseMessage) {
                        stringToStringDictionary = ((LoginResponseMessage)socialSignInResponseMessage).socialIdsWithSocialAccount;
                    }

                    if (stringToStringDictionary != null) {
                        // As with the login reader, a map whose data is null makes this return
                        // null.
                        socialIdsWithSocialAccountFromSocialSignInResponse = stringToStringDictionary.data;
                    }
                }
            }

            return socialIdsWithSocialAccountFromSocialSignInResponse;
        }



        /// <summary>
        /// Reports the sign-out response's userReloaded flag, or false when the message is missing
        /// or of another type, so a missing response reads the same as "not reloaded".
        /// </summary>
        public static bool UserReloadedFromSocialSignOutResponseMessage(this ResponseMessage responseMessage) {

            var userReloaded = false;

            if (responseMessage.callResult.returnMessage != null) {

                var socialSignOutResponseMessage = responseMessage.callResult.returnMessage.GetContainedMessage() as SocialSignOutResponseMessage;
                if (socialSignOutResponseMessage != null) {
                    userReloaded = socialSignOutResponseMessage.userReloaded;
                }
            }

            return userReloaded;
        }
    }
}
