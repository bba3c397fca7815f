/*
 * Declares a cleanup call and a check on whether automatic authentication is possible.
 */
using Belsavel.Core;
using Belsavel.Core.API;

namespace Belsavel.Social
{

    public interface ISocialPlatformAuthenticationHelper
    {
        void Cleanup();
        bool CanAuthenticateAutomatically();
    }
}
