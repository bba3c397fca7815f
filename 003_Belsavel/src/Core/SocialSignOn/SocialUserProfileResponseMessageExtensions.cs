using Belsavel.Core.Protobuf;

namespace Belsavel.Core.SocialSignOn
{
    public static class SocialUserProfileResponseMessageExtensions
    {
        /// <summary>
        /// Null when there is no profile or when its contained message is not a ProtobufMessage.
        /// </summary>
        public static ProtobufMessage GetSocialUserProfileProtobufMessage(this SocialUserProfileResponseMessage responseMessage) {
            if (responseMessage.socialUserProfile == null) {
                return null;
            }
            return responseMessage.socialUserProfile.GetContainedMessage() as ProtobufMessage;
        }
    }
}
