/*
 * Default HTTP request factory that chooses one of three request implementations from the
 * request's RequestType and IsSynchronous flags, passing along its URL, body, headers and timeout.
 */
using System.Collections.Generic;

namespace Belsavel.Core.API
{
    public class HttpRequestFactory : IHttpRequestFactory
    {
        public HttpRequestFactory()
            : base()
        {
        }

        public IHttpRequest MakeHttpRequest(IRequest request, byte[] data, Dictionary<string, string> headers)
        {
            // RequestType is checked first, so a UnityWWW request gets the Unity implementation
            // even when IsSynchronous is also true.
            if (request.RequestType == APIRequestType.UnityWWW)
            {
                return new HttpUnityRequest(request.Url, data, headers, request.Timeout);
            }
            else if (request.IsSynchronous)
            {
                // The same request.Timeout value is passed for both timeout arguments.
                return new HttpSynchronousRequest(request.Url, request.Host, data, headers, request.Timeout, request.Timeout);
            }
            else
            {
                return new HttpAsynchronousRequest(request.Url, request.Host, data, headers, request.Timeout, request.Timeout);
            }
        }
    }
}
