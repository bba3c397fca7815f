/*
 * Builds one API request and carries it through to its result. The builder wraps an IAPIRequest
 * message in a private Request with defaults (asynchronous, no clock-skew update, null observer),
 * and Perform hands it to the API from StormAPILocator. Request.Perform(RequestArgs) serializes
 * the message, starts an HTTP request and polls it through Update, after which HandleResponse
 * sorts the result into connection failure, empty body, bad payload, server error or success.
 * Retryable connection errors go to the reconnect handler instead of being reported; other
 * outcomes decode model messages on a worker thread and then reach the request handler through
 * ThreadEventProcessor.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Belsavel.Core.GameContext;
using UnityEngine;

namespace Belsavel.Core.API
{
    public class RequestBuilder
    {
        private readonly Request _request;

        public RequestBuilder(IAPIRequest message)
        {
            _request = new Request(message);
            // Defaults go through the same setters, so a builder starts asynchronous, without
            // clock-skew updates and with the null observer rather than a null reference.
            WithIsSynchronous(false).WithUpdateTimeSkew(false).WithObserver(NullAPIRequestObserver.Instance);
        }

        public static RequestBuilder WithMessage<T>() where T: IAPIRequest, new()
        {
            return new RequestBuilder(new T());
        }

        public RequestBuilder WithIsSynchronous(bool isSynchronous)
        {
            _request.IsSynchronous = isSynchronous;
            return this;
        }

        public RequestBuilder WithUpdateTimeSkew(bool updateTimeSkew)
        {
            _request.UpdateTimeSkew = updateTimeSkew;
            return this;
        }

        public RequestBuilder WithObserver(IAPIRequestObserver observer)
        {
            // A null observer is replaced by NullAPIRequestObserver.Instance, so Observer is never
            // left null through this builder.
            _request.Observer = observer ?? NullAPIRequestObserver.Instance;
            return this;
        }

        public void Perform()
        {
            // Throws if StormAPILocator.SetAPI has not supplied an API yet.
            var api = StormAPILocator.GetAPI();
            api.PerformRequest(_request);
        }

        /// <summary>
        /// Per-call state lives here: the start time used for clock skew, the live HTTP request,
        /// the args supplied at perform time and a pending retryable error.
        /// </summary>
        private class Request : IRequest, IRequestInternal
        {
            private long _startTime;
            private IHttpRequest _httpRequest;
            private RequestArgs _requestArgs;
            /// <summary>
            /// Holds a retryable error between NotifyError and RetryIfNecessary; null when no retry
            /// is pending.
            /// </summary>
            private ResponseMessage _errorResponse;

            public Request(IAPIRequest message)
            {
                Message = message;
                Message.RequestMessage.Initialize();
            }

            /// <summary>
            /// Reads _requestArgs, which Perform sets, so Url and the other args-backed properties
            /// throw NullReferenceException if read before Perform.
            /// </summary>
            public string Url
            {
                get
                {
                    var name = Message.GetType().FullName;
                    // The message type's full name becomes the messageType query value, e.g.
                    // _requestArgs.Url "/api" with type A.B.Login gives
                    // "/api?messageType=A.B.Login".
                    var url = _requestArgs.Url + "?messageType=" + name;
                    // Debug query parameters are added only when the flag is set and
                    // Debug.isDebugBuild is true, so release builds never carry them.
                    if (_requestArgs.XDebug && Debug.isDebugBuild)
                    {
                        url += "&XDEBUG_SESSION_START=xcode-xdebug";
                    }
                    if (_requestArgs.ProfileRequest && Debug.isDebugBuild)
                    {
                        url += "&XDEBUG_PROFILE=1";
                    }
                    return url;
                }
            }

            public string Host
            {
                get { return _requestArgs.Host; }
            }

            public IAPIRequest Message { get; set; }

            public APIRequestType RequestType
            {
                get { return _requestArgs.RequestType; }
            }

            public bool IsSynchronous { get; set; }

            public bool IsBlockingCall
            {
                get { return Message.IsBlockingCall(); }
            }

            public int Timeout
            {
                get { return _requestArgs.Timeout; }
            }

            public IAPIRequestObserver Observer { get; set; }

            public bool UpdateTimeSkew { get; set; }

            public void Perform(RequestArgs requestArgs)
            {
                // Args are stored first because the factory receives this request and can read
                // Url, Host, RequestType and Timeout from them.
                _requestArgs = requestArgs;
                var bytes = GetPostData();
                var headers = GetHeaders();
                try
                {
                    var factory = HttpRequestFactoryLocator.GetFactory();
                    _httpRequest = factory.MakeHttpRequest(this, bytes, headers);
                    // Start time is taken just before Start so UpdateTimeSkewIfNecessary can
                    // measure the round trip from here.
                    _startTime = TimeUtils.UnixTime;

                    _httpRequest.Start();
                    // Polling begins only after Start succeeds; if anything above throws, Update
                    // is not registered.
                    UnityLifecycleHelper.RegisterForUpdate(Update);
                }
                catch (Exception e)
                {
                    if (_httpRequest != null)
                    {
                        _httpRequest.Dispose();
                    }
                    // Any exception while creating or starting the request is reported as
                    // INVALID_RESPONSE with the exception text.
                    var errorMessage = new ErrorMessage(e.Message) {errorType = ErrorMessage.ErrorType.INVALID_RESPONSE};
                    NotifyErrorWithNoResponse(errorMessage);
                    // No Update was registered, so a retryable error is retried from here.
                    RetryIfNecessary();
                }
            }

            private void Update()
            {
                if (_httpRequest == null)
                {
                    // Clean up if something insane happened where we stopped processing http request but didn't get a response
                    UnityLifecycleHelper.UnregisterForUpdate(Update);
                    return;
                }

                // A true result leaves the request registered, to be polled again on a later
                // Update.
                if (_httpRequest.MoveNext())
                {
                    return;
                }
                // Unregistering first stops further polls; HandleResponse reads status, error and
                // body from _httpRequest, so Dispose must follow it, and the retry comes last.
                UnityLifecycleHelper.UnregisterForUpdate(Update);
                HandleResponse();
                _httpRequest.Dispose();
                RetryIfNecessary();
            }

            private void RetryIfNecessary()
            {
                if (_errorResponse != null)
                {
                    // The pending error is taken and cleared before handing off, so it drives one
                    // retry only and a later attempt can store its own.
                    var response = _errorResponse;
                    _errorResponse = null;

                    IRequestInternal requestInternal = this;
                    // This count is what ShouldRetryOnError compares against the retry limit.
                    Message.RequestMessage.numConnectionErrors++;
                    _requestArgs.ReconnectHandler.RetryPerformRequest(requestInternal, response);
                }

            }

            public void HandleResponse()
            {
                var messageName = Message.GetType().FullName;
                // Transport failure is checked before the body, so a failed transfer is reported
                // with its status code and CONNECTION type rather than as an empty response.
                if (HasConnectionError())
                {
                    CrashReporterController.Instance.LeaveBreadcrumb(string.Format("Connection error when requesting {0}. Status code: {1}", messageName, HTTPStatusCode()));
                    var errorMessage = new ErrorMessage(ConnectionErrorMessage(), HTTPStatusCode()) {errorType = ErrorMessage.ErrorType.CONNECTION};
                    NotifyErrorWithNoResponse(errorMessage);
                    return;
                }

                if (!_httpRequest.HasData())
                {
                    CrashReporterController.Instance.LeaveBreadcrumb(string.Format("Empty response when requesting {0}", messageName));
                    var errorMessage = new ErrorMessage("Empty Response from Server.", 500) {errorType = ErrorMessage.ErrorType.INVALID_RESPONSE};
                    NotifyErrorWithNoResponse(errorMessage);
                    return;
                }

                var response = new ResponseMessage();
                // A body that fails to deserialize is reported with the exception message instead
                // of the exception escaping Update.
                try
                {
                    response.Deserialize(_httpRequest);
                }
                catch (Exception e)
                {
                    CrashReporterController.Instance.LeaveBreadcrumb(string.Format("Failed deserializing {0}, with error: {1}", messageName, e.Message));
                    var errorMessage = new ErrorMessage(e.Message) {errorType = ErrorMessage.ErrorType.INVALID_RESPONSE};
                    NotifyErrorWithNoResponse(errorMessage);
                    return;
                }

                // A server-side error keeps the parsed response, so handlers still get its
                // callResult and model data.
                if (response.HasError)
                {
                    CrashReporterController.Instance.LeaveBreadcrumb(response.callResult.error != null ? string.Format("Response message for {0} had error: {1} ({2})", messageName, response.callResult.error.code, response.callResult.error.message) : string.Format("Response message for {0} had unknown error", messageName));
                    NotifyError(response);
                    return;
                }

                CrashReporterController.Instance.LeaveBreadcrumb(string.Format("Successful response for {0}", messageName));
                // The session token from a successful response is passed on before the success
                // handlers run.
                _requestArgs.RequestHandler.HandleSessionUpdated(response.SessionToken);
                NotifySuccess(response);
            }

            private void NotifySuccess(ResponseMessage responseMessage)
            {
                var processor = ThreadEventProcessor.Instance;
                // Model messages are decoded on a new thread; the handler calls are queued on the
                // ThreadEventProcessor captured beforehand rather than run on the worker thread.
                new Thread(() =>
                {
                    responseMessage.deserializedModelMessages = GameContextController.DeserializeProtobufMessages(responseMessage.modelKeys, responseMessage.modelValues);
                    processor.AddAction(() =>
                    {
                        UpdateTimeSkewIfNecessary(responseMessage);
                        var requestInternal = this as IRequestInternal;
                        // When the server asks to clear local data, HandleSyncError runs first and
                        // HandleRequestSuccess still follows.
                        if (responseMessage.callResult.clearLocalData)
                        {
                            _requestArgs.RequestHandler.HandleSyncError(requestInternal, responseMessage);
                        }
                        _requestArgs.RequestHandler.HandleRequestSuccess(requestInternal, responseMessage);
                    });
                }).Start();
            }

            private void NotifyErrorWithNoResponse(ErrorMessage errorMessage)
            {
                var responseMessage = new ResponseMessage(errorMessage);
                NotifyError(responseMessage);
            }

            /// <summary>
            /// A retryable error is only stored here. RetryIfNecessary retries it, and no
            /// handler is told about it.
            /// </summary>
            private void NotifyError(ResponseMessage responseMessage)
            {
                if (ShouldRetryOnError(responseMessage))
                {
                    _errorResponse = responseMessage;
                    return;
                }
                // Non-retryable errors take the same worker-thread decode and queued handler calls
                // as success, ending in HandleRequestError.
                var processor = ThreadEventProcessor.Instance;
                new Thread(() =>
                {
                    responseMessage.deserializedModelMessages = GameContextController.DeserializeProtobufMessages(responseMessage.modelKeys, responseMessage.modelValues);
                    processor.AddAction(() =>
                    {
                        UpdateTimeSkewIfNecessary(responseMessage);
                        var requestInternal = this as IRequestInternal;
                        if (responseMessage.callResult.clearLocalData)
                        {
                            _requestArgs.RequestHandler.HandleSyncError(requestInternal, responseMessage);
                        }
                        _requestArgs.RequestHandler.HandleRequestError(requestInternal, responseMessage);
                    });
                }).Start();
            }

            /// <summary>
            /// Retries only when all four hold: the response is a connection error, it does not ask
            /// to clear local data, the message's connection-error count is below
            /// NumRetriesOnConnectionError, and its method is not in RetryMethodBlacklist. With a
            /// limit of 3, counts 0, 1 and 2 lead to a retry and a count of 3 is reported.
            /// </summary>
            private bool ShouldRetryOnError(ResponseMessage responseMessage)
            {
                if (!responseMessage.IsConnectionError)
                {
                    return false;
                }

                if (responseMessage.callResult.clearLocalData)
                {
                    return false;
                }

                if (Message.RequestMessage.numConnectionErrors >= _requestArgs.NumRetriesOnConnectionError)
                {
                    return false;
                }

                var method = Message.RequestMessage.method;
                var index = Array.IndexOf(_requestArgs.RetryMethodBlacklist, method);
                if (index >= 0)
                {
                    return false;
                }

                return true;
            }

            private byte[] GetPostData()
            {
                return Message.Serialize();
            }

            private Dictionary<string, string> GetHeaders()
            {
                const string contentType = "application/x-protobuf";
                var headers = new Dictionary<string, string>
                {
                    {"Content-Type", contentType},
                    {"Accept", contentType}
                };
                return headers;
            }

            private void UpdateTimeSkewIfNecessary(ResponseMessage responseMessage)
            {
                // Skipped unless enabled through WithUpdateTimeSkew, and also when no UserInfo
                // model of type IUserInfoMessage came back.
                if (!UpdateTimeSkew)
                {
                    return;
                }

                var messages = responseMessage.deserializedModelMessages;
                if (messages == null)
                {
                    return;
                }

                if (!messages.ContainsKey("UserInfo"))
                {
                    return;
                }

                var userInfoMessage = messages["UserInfo"] as IUserInfoMessage;
                if (userInfoMessage == null)
                {
                    return;
                }
                // Server time minus the round-trip midpoint, e.g. _startTime 1000, UnixTime 1004
                // now and serverTime 1010 give midpoint 1002 and timeSkew 8; UnixTime is read when
                // the queued action runs, after decoding, so that delay counts toward the round
                // trip.
                TimeUtils.timeSkew = userInfoMessage.UserInfo.serverTime - Convert.ToInt64((_startTime + TimeUtils.UnixTime)/2d);
            }

            /// <summary>
            /// These read _httpRequest directly and need Perform to have created it.
            /// </summary>
            public int HTTPStatusCode()
            {
                return _httpRequest.StatusCode;
            }

            public bool HasConnectionError()
            {
                return _httpRequest.HasError;
            }

            public string ConnectionErrorMessage()
            {
                return _httpRequest.ErrorMessage;
            }
        }
    }
}
