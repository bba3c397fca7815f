/*
 * Builds a social sign-in request. It wraps a login message carrying the system data version,
 * patch id, the given social ids and the stored per-network sign-in parameters, and sets the
 * shared API version.
 */
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;
using System.Collections.Generic;

namespace Belsavel.Core.SocialSignOn
{
    public static class SocialSignInMessageExtensions
    {
        public static SocialSignInMessage Initialize(this SocialSignInMessage message, Dictionary<string, string> socialIds, SocialNetworkSignInParameters parameters)
        {
            var loginMessage = new LoginMessage().Initialize();
            // A null or empty data version is sent as "0" and a missing patch id as string.Empty,
            // so neither field is null.
            loginMessage.systemDataVersion = string.IsNullOrEmpty(SystemDataVersion.Instance.SDV) ? "0" : SystemDataVersion.Instance.SDV;
            loginMessage.systemDataPatchId = string.IsNullOrEmpty(SystemDataPatchId.Instance.PatchId) ? string.Empty : SystemDataPatchId.Instance.PatchId;
            loginMessage.socialIds = new StringToStringDictionaryMessage() { data = socialIds };

            // Assigns the parameters' own message object; a null parameters argument throws here.
            parameters.SetSignInParametersOnLoginMessage(loginMessage);

            loginMessage.RequestMessage = new RequestMessage();
            message.loginMessage = loginMessage;
            message.apiVersion = AppConstants.SharedConstants.Instance.SocialSignOnApiVersion;
					
            return message;
        }
    }
}
