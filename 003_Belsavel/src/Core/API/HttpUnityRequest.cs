using System.Collections.Generic;

namespace Belsavel.Core.API
{
    /// <summary>
    /// The transport chosen by APIRequestType.UnityWWW: the same POST, sent without a Host override.
    /// </summary>
    public class HttpUnityRequest : HttpAsynchronousRequest
    {
        public HttpUnityRequest(string url, byte[] data, Dictionary<string, string> headers, int timeout)
            : base(url, null, data, headers, timeout, timeout)
        {
        }
    }
}
