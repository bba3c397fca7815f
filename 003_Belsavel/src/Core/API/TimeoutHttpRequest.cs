using System.IO;

namespace Belsavel.Core.API
{
    /// <summary>
    /// Intentionally never finishing http request for testing purposes.
    /// </summary>
    public class TimeoutHttpRequest : IHttpRequest
    {
        public TimeoutHttpRequest()
            : base()
        {

        }

        /// <summary>
        /// Returning true on every step keeps a coroutine driving this request running forever,
        /// which is how a timeout is simulated.
        /// </summary>
        public bool MoveNext() { return true; }
        public void Reset() { }
        public object Current { get { return null; } }
        public void Dispose() { }
        public MemoryStream ByteStream { get { return null; }}
        public byte[]       Bytes { get { return new byte[0]; } }
        public string       ErrorMessage { get { return null; } }
        public int          StatusCode { get { return 0; } }
        /// <summary>
        /// Because HasError stays false and Progress stays 0, only a caller-side timeout can end
        /// such a request.
        /// </summary>
        public bool         HasError { get { return false; } }
        public float        Progress { get { return 0; }}

        public void Start() { }
    }
}
