/*
 * Sends one HTTP POST through a shared HttpClient on a thread-pool task, and exposes the outcome
 * through enumerator-style polling. Start must come first: it arms a timed cancellation source and
 * launches Send. MoveNext then stays true until Send has stored the status, body and any error and
 * set _done. Every failure ends up as HasError with a message rather than an exception. Bytes and
 * ByteStream are non-null once done.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Belsavel.Core.API
{
    /// <summary>
    /// POSTs the body on a worker task; MoveNext stays true until the answer (or the failure) is in.
    /// A transport failure, a timeout or a non-2xx status is an error.
    /// </summary>
    public class HttpAsynchronousRequest : IHttpRequest
    {
        /// <summary>
        /// Shared by all requests. Its own timeout is disabled, so the per-request token is the
        /// only limit, and proxies are bypassed.
        /// </summary>
        private static readonly HttpClient _client = new HttpClient(new HttpClientHandler { UseProxy = false }) { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

        private readonly string _url;
        private readonly string _host;
        private readonly byte[] _data;
        private readonly Dictionary<string, string> _headers;
        private readonly int _timeout;
        private CancellationTokenSource _cancel;
        private Task _task;
        /// <summary>
        /// volatile because Send writes it on a worker thread while MoveNext reads it on another;
        /// it is set only after every result property.
        /// </summary>
        private volatile bool _done;

        public HttpAsynchronousRequest(string url, string host, byte[] data, Dictionary<string, string> headers, int timeout, int readWriteTimeout)
        {
            _url = url;
            _host = host;
            _data = data ?? new byte[0];
            _headers = headers ?? new Dictionary<string, string>();
            // Seconds; the longer of the two limits bounds the whole exchange.
            _timeout = Math.Max(1, Math.Max(timeout, readWriteTimeout));
        }

        public object Current { get { return null; } }
        public MemoryStream ByteStream { get; private set; }
        public byte[] Bytes { get; private set; }
        public string ErrorMessage { get; private set; }
        public int StatusCode { get; private set; }
        public bool HasError { get; private set; }
        public float Progress { get { return _done ? 1f : 0f; } }

        public virtual void Start()
        {
            // Example: arguments 10 and 30 give a 30-second token; 0 and 0 still give 1 second.
            _cancel = new CancellationTokenSource(TimeSpan.FromSeconds(_timeout));
            _task = Task.Run(Send);
        }

        protected void Wait()
        {
            if (_task != null)
            {
                // Blocks until Send ends. Send catches its own exceptions, so this catch only
                // covers the wait itself.
                try { _task.Wait(); } catch (Exception) { }
            }
        }

        private async Task Send()
        {
            try
            {
                var request = new HttpRequestMessage(HttpMethod.Post, _url);
                var content = new ByteArrayContent(_data);
                foreach (var header in _headers)
                {
                    // HttpClient keeps Content-Type among content headers and rejects it on
                    // request headers, so it is routed to the content.
                    if (header.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                    {
                        content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                    }
                    else
                    {
                        request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                    }
                }
                request.Content = content;
                if (!string.IsNullOrEmpty(_host))
                {
                    request.Headers.Host = _host;
                }
                using (var response = await _client.SendAsync(request, _cancel.Token).ConfigureAwait(false))
                {
                    StatusCode = (int) response.StatusCode;
                    // The body is read even for non-success statuses, so callers can inspect the
                    // server's answer.
                    Bytes = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode)
                    {
                        HasError = true;
                        ErrorMessage = string.Format("HTTP {0} {1}", StatusCode, response.ReasonPhrase);
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // The only token is the timer from Start, so cancellation is reported as a
                // timeout.
                HasError = true;
                ErrorMessage = "Request timed out.";
            }
            catch (Exception e)
            {
                HasError = true;
                // GetBaseException gives the innermost cause, such as the socket error behind a
                // request failure.
                ErrorMessage = e.GetBaseException().Message;
            }
            if (Bytes == null)
            {
                Bytes = new byte[0];
            }
            ByteStream = new MemoryStream(Bytes, false);
            _done = true;
        }

        public bool MoveNext()
        {
            // Also false before Start, so polling an unstarted request ends at once.
            return _task != null && !_done;
        }

        public void Reset()
        {
        }

        public void Dispose()
        {
            if (_cancel != null)
            {
                // Releases only the cancellation source; a request still in flight is not
                // cancelled.
                _cancel.Dispose();
                _cancel = null;
            }
        }
    }
}
