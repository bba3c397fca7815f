/*
 * Test double whose factory ignores every argument and always returns a TimeoutHttpRequest, which
 * never finishes, to simulate requests that hang.
 */
using System.Collections.Generic;

namespace Belsavel.Core.API
{
    public class AlwaysTimeoutHttpRequestFactory : IHttpRequestFactory
    {
        public AlwaysTimeoutHttpRequestFactory() {
        }

        public IHttpRequest MakeHttpRequest(IRequest request, byte[] data , Dictionary<string, string> headers)
        {
            return new TimeoutHttpRequest();
        }
    }
}
