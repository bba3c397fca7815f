/*
 * Test double whose factory ignores the request, body and headers and always hands back an
 * InvalidHttpRequest, so every call reports an error.
 */
using System.Collections.Generic;

namespace Belsavel.Core.API
{
    public class AlwaysFailHttpRequestFactory : IHttpRequestFactory
    {
        public AlwaysFailHttpRequestFactory() {
        }

        public IHttpRequest MakeHttpRequest(IRequest request, byte[] data , Dictionary<string, string> headers)
        {
            return new InvalidHttpRequest();
        }
    }
}
