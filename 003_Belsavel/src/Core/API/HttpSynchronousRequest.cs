using System.Collections.Generic;

namespace Belsavel.Core.API
{
    /// <summary>
    /// Same exchange as the asynchronous request, but Start blocks until the answer is in.
    /// </summary>
    public class HttpSynchronousRequest : HttpAsynchronousRequest
    {
        public HttpSynchronousRequest(string url, string host, byte[] data, Dictionary<string, string> headers, int timeout, int readWriteTimeout)
            : base(url, host, data, headers, timeout, readWriteTimeout)
        {
        }

        public override void Start()
        {
            base.Start();
            Wait();
        }
    }
}
