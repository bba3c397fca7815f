/*
 * Holds the string constants shared by the social sign-on code. It covers network ids and their
 * display names, the prefix and suffix that SocialIdentityManager joins into PlayerPrefs keys, and
 * a set of SOCIAL_SIGN_ON: keys.
 */
using System.Collections.Generic;

namespace Belsavel.Core.SocialSignOn
{
    public static class SocialConstants
    {
        public const string kSocialIdsKey                           = "socialIds";
        public const string kSocialProfileKey                       = "socialProfile";
        public const string kSocialSignInParametersKey              = "signinParameters";
        /// <summary>
        /// These lowercase ids name a network throughout sign-on calls. kFacebook is the only
        /// network SocialNetworkSignInParameters keeps parameters for, and it is the dictionary key
        /// in UpdateProfile's payload.
        /// </summary>
        public const string kFacebook                               = "facebook";
        public const string kGameCenter                             = "gamecenter";
        public const string kGooglePlay                             = "googleplay";
        public const string kFacebookDisplayName                    = "Facebook";
        public const string kGameCenterDisplayName                  = "Game Center";
        public const string kGooglePlayDisplayName                  = "Google Play";
        /// <summary>
        /// GetNetworkKey joins the prefix and a network with an underscore, e.g.
        /// socialSignOn_facebook, and GetNetworkDisableKey appends this suffix, e.g.
        /// socialSignOn_facebook_disabledIds. Changing either value leaves ids saved under the old
        /// keys unread.
        /// </summary>
        public const string kDisabledSuffix                         = "disabledIds";
        public const string kSocialSignOnPrefix                     = "socialSignOn";
        public const string kGuestUserNameKey                       = "SOCIAL_SIGN_ON:GUEST_USER_NAME";
        public const string kSignOutConfirmationHeaderKey           = "SOCIAL_SIGN_ON:SIGN_OUT_CONFIRMATION_HEADER";
        public const string kSignOutConfirmationTextKey             = "SOCIAL_SIGN_ON:SIGN_OUT_CONFIRMATION_TEXT";
        public const string kErrorTryAgainHeaderKey                 = "SOCIAL_SIGN_ON:ERROR_TRY_AGAIN_HEADER";
        public const string kErrorTryAgainTextKey                   = "SOCIAL_SIGN_ON:ERROR_TRY_AGAIN_TEXT";
        public const string kNetworkStayOnTextKey                   = "SOCIAL_SIGN_ON:NETWORK_STAY_ON_TEXT";
        public const string kPlayAsGuestTextKey                     = "SOCIAL_SIGN_ON:PLAY_AS_GUEST_TEXT";
        public const string kConnectToTextKey                       = "SOCIAL_SIGN_ON:CONNECT_TO_TEXT";
        public const string kContinueWithCurrentTextKey             = "SOCIAL_SIGN_ON:CONTINUE_WITH_CURRENT_TEXT";
        public const string kProgressWillBeTransferredTextKey       = "SOCIAL_SIGN_ON:PROGRESS_WILL_BE_TRANSFERRED_TEXT";
        public const string kLastLoginTextKey                       = "SOCIAL_SIGN_ON:LAST_LOGIN_TEXT";
        public const string kYouWillBeLoggedOutTextKey              = "SOCIAL_SIGN_ON:YOU_WILL_BE_LOGGED_OUT_TEXT";
        public const string kSocialSignOnApiVersionOnePointFive     = "1.5";
        /// <summary>
        /// Its keys are the network list that SocialIdentityManager iterates for signed-in ids and
        /// known PlayerPrefs keys, so a network absent here is never reported. readonly fixes only
        /// the reference, not the entries.
        /// </summary>
        public static readonly Dictionary<string, string> kSocialNetworkDisplayNames = new Dictionary<string, string>
        {
            { kFacebook, kFacebookDisplayName },
            { kGameCenter, kGameCenterDisplayName },
            { kGooglePlay, kGooglePlayDisplayName }
        };
    }
}
