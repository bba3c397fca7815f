/*
 * Carries the settings a request reads while it is performed: endpoint and host, transport type,
 * timeout, retry limit and blacklist, debug query flags, and the handlers for reconnects and
 * results.
 */
namespace Belsavel.Core.API
{
    public class RequestArgs
    {
        public RequestArgs()
        {
            RequestType = APIRequestType.HttpWebRequest;
            Timeout = 20;
            XDebug = false;
			ProfileRequest = false;
        }

        public string Url { get; set; }
        public string Host { get; set; }
        public APIRequestType RequestType { get; set; }
        public int Timeout { get; set; }
        /// <summary>
        /// Left at 0 unless set; ShouldRetryOnError compares the message's connection-error count
        /// against it before any retry.
        /// </summary>
        public int NumRetriesOnConnectionError { get; set; }
        public string[] RetryMethodBlacklist { get; set; }
        public bool XDebug { get; set; }
        public bool ProfileRequest { get; set; }
        public IReconnectHandler ReconnectHandler { get; set; }
        public IRequestHandler RequestHandler { get; set; }
    }
}
