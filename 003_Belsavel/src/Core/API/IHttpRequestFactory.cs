using System.Collections.Generic;
namespace Belsavel.Core.API
{
    /// <summary>
    /// Used to get an IHttpRequest to perform a network request.
    /// </summary>
    public interface IHttpRequestFactory
    {
        /// <summary>
        /// Makes a HTTP Request from a Belsavel.Core.API.Request.
        /// Params:
        /// request - The request to create an IHttpRequest for.
        /// data - The body of the request.
        /// headers - The headers associated with the sent request.
        /// </summary>
        IHttpRequest MakeHttpRequest(IRequest request, byte[] data, Dictionary<string, string> headers);
    }

}
