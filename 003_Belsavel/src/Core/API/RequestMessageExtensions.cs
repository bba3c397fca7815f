/*
 * Stamps a RequestMessage with the client version, OS name and the current API session token, then
 * returns the same instance so the call can be chained.
 */
using System;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.Initialization;

namespace Belsavel.Core.API
{
    public static class RequestMessageExtensions
    {
        public static RequestMessage Initialize(this RequestMessage requestMessage)
        {
            requestMessage.cv = AppConfig.Instance.Version;
            requestMessage.osName = DeviceUtils.Instance.OSName;
            // The token is read when this runs, so a message initialized before login carries
            // whatever token the API held at that moment.
            requestMessage.st = StormAPILocator.GetAPI().SessionToken;
            return requestMessage;
        }
    }
}
