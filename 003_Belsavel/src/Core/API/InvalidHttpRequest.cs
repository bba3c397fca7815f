using System.IO;

namespace Belsavel.Core.API
{
    /// <summary>
    /// Intentionally invalid http request for testing purposes.
    /// </summary>
    public class InvalidHttpRequest : IHttpRequest
    {
        public InvalidHttpRequest()
                : base()
        {

        }

        /// <summary>
        /// Current and ByteStream have private setters that nothing in this class calls, so both
        /// stay null.
        /// </summary>
        public object Current { get; private set; }
        
        public MemoryStream ByteStream { get; private set; }
      
        public byte[]       Bytes { get { return new byte[0]; } }
        public string       ErrorMessage { get { return "Invalid HTTP Request"; } }
        public int          StatusCode { get { return 0; } }
        public bool         HasError { get { return true; } }
        public float        Progress { get { return 1; }}

        /// <summary>
        /// Returning false ends any enumeration at once, so a caller driving this as a coroutine
        /// sees it complete immediately and then reads HasError.
        /// </summary>
        public bool MoveNext() { return false; }
        public void Reset() { }
        public void Dispose() { }
        public void Start() { }
    }
}
