/*
 * Sits between request objects and the transport. PerformRequest stamps the envelope and hands the
 * request fresh RequestArgs that name this instance as both request handler and reconnect handler,
 * so results come back through the Handle methods. The blocking counter rises in PerformRequest
 * and falls in EndRequest. A blocking request therefore needs its success or error callback before
 * IsBlockingCallInProgress can turn false again.
 */
using System;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Initialization;
using UnityEngine;

namespace Belsavel.Core.API
{
    /// <summary>
    /// The game's API: fills each request's arguments from the settings and AppConfig, keeps the
    /// session token, piggy-backs queued change events, retries connection errors and raises the
    /// success, error and sync-error events before the request's own observer is told.
    /// </summary>
    public class StormAPI : IStormAPI, IRequestHandler, IReconnectHandler
    {
        public delegate void SyncErrorCallback(IAPIRequest request, ResponseMessage response);

        /// <summary>
        /// Raised on every sync error of any StormAPI, for listeners that do not hold the API.
        /// </summary>
        public static event SyncErrorCallback OnSyncError;

        private IChangeEventControllerInternal _changeEventController;
        private StormAPISettings _settings;
        private StormAPIConfig _apiConfig;
        private string _sessionToken;
        /// <summary>
        /// Counts blocking requests that were started and not yet ended; EndRequest keeps it from
        /// going below zero.
        /// </summary>
        private int _blockingCallsInProgress;

        public event APIRequestCallback APIRequestSuccess;
        public event APIRequestCallback APIRequestError;
        public event APIRequestCallback SyncError;

        public bool IsBlockingCallInProgress
        {
            get { return _blockingCallsInProgress > 0; }
        }

        public string SessionToken
        {
            get { return _sessionToken; }
        }

        public IAPIConfig ApiConfig
        {
            // Before Init there is no config, and each read then returns a new NullAPIConfig.
            get { return _apiConfig != null ? (IAPIConfig) _apiConfig : new NullAPIConfig(); }
        }

        public void Init(IChangeEventControllerInternal changeEventController, StormAPISettings settings)
        {
            _changeEventController = changeEventController;
            // A null settings asset is replaced by a fresh default instance rather than rejected.
            _settings = settings ?? ScriptableObject.CreateInstance<StormAPISettings>();
            if (_apiConfig != null)
            {
                // Calling Init again disposes the old config before building one with the new
                // timeout.
                _apiConfig.Dispose();
            }
            _apiConfig = new StormAPIConfig(_settings.requestTimeout, this);
        }

        public void PerformRequest(IRequestInternal request)
        {
            var requestMessage = request.Message.RequestMessage;
            if (string.IsNullOrEmpty(requestMessage.st))
            {
                // An explicitly set token wins. Only an empty one takes the stored token, which
                // stays null until HandleSessionUpdated stores one.
                requestMessage.st = _sessionToken;
            }
            requestMessage.requestTime = TimeUtils.UnixTime;
            if (_changeEventController != null)
            {
                // Without Init the controller is null and no change events are attached.
                _changeEventController.PiggybackChangeEventsOntoRequestMessage(request.Message);
            }
            if (request.IsBlockingCall)
            {
                _blockingCallsInProgress++;
            }
            Debug.Log(string.Format("[StormAPI] request {0}", request.Message.GetType().Name));
            // Args are rebuilt for every send, so AppConfig or settings changes apply to the next
            // request.
            request.Perform(MakeRequestArgs());
        }

        public void RetryPerformRequest(IRequestInternal request, ResponseMessage responseMessage)
        {
            Debug.Log(string.Format("[StormAPI] retry {0} after {1} (attempt {2})", request.Message.GetType().Name,
                responseMessage.ErrorMessage, request.Message.RequestMessage.numConnectionErrors + 1));
            // A retry resends with fresh args but neither piggy-backs change events again nor
            // counts the request a second time, so a blocking request still ends with a single
            // decrement.
            request.Perform(MakeRequestArgs());
        }

        public void HandleRequestSuccess(IRequestInternal request, ResponseMessage responseMessage)
        {
            // The counter is lowered before any listener runs, so handlers already see the request
            // as finished.
            EndRequest(request);
            Debug.Log(string.Format("[StormAPI] success {0}", request.Message.GetType().Name));
            if (APIRequestSuccess != null)
            {
                APIRequestSuccess(request.Message, responseMessage);
            }
            // The shared event fires first, then the request's own observer.
            request.Observer.OnAPIRequestSuccess(request.Message, responseMessage);
        }

        public void HandleRequestError(IRequestInternal request, ResponseMessage responseMessage)
        {
            EndRequest(request);
            Debug.LogWarning(string.Format("[StormAPI] error {0}: {1}", request.Message.GetType().Name, responseMessage.ErrorMessage));
            if (APIRequestError != null)
            {
                APIRequestError(request.Message, responseMessage);
            }
            request.Observer.OnAPIRequestError(request.Message, responseMessage);
        }

        public void HandleSyncError(IRequestInternal request, ResponseMessage responseMessage)
        {
            // Unlike success and error, a sync error leaves the blocking counter alone and tells
            // no observer. The instance event fires before the static one.
            Debug.LogWarning(string.Format("[StormAPI] sync error on {0}", request.Message.GetType().Name));
            if (SyncError != null)
            {
                SyncError(request.Message, responseMessage);
            }
            if (OnSyncError != null)
            {
                OnSyncError(request.Message, responseMessage);
            }
        }

        public void HandleSessionUpdated(string sessionToken)
        {
            // A null or empty token keeps the previous one.
            if (!string.IsNullOrEmpty(sessionToken))
            {
                _sessionToken = sessionToken;
            }
        }

        private void EndRequest(IRequestInternal request)
        {
            if (request.IsBlockingCall && _blockingCallsInProgress > 0)
            {
                _blockingCallsInProgress--;
            }
        }

        private RequestArgs MakeRequestArgs()
        {
            // Falls back to default settings when Init has not run.
            var settings = _settings ?? ScriptableObject.CreateInstance<StormAPISettings>();
            var appConfig = AppConfig.Instance;
            // Timeout takes the config's value when it is positive and the settings' value
            // otherwise: a config timeout of 0 with requestTimeout 30 gives 30. A null blacklist
            // becomes an empty array.
            return new RequestArgs
            {
                Url = appConfig.ApiConnectUrl,
                // A custom IP is reached as it is; otherwise the host name goes along.
                Host = appConfig.IsUsingCustomIP() ? null : appConfig.Host,
                RequestType = settings.requestType,
                Timeout = ApiConfig.RequestTimeout > 0 ? ApiConfig.RequestTimeout : settings.requestTimeout,
                NumRetriesOnConnectionError = settings.numRetriesOnConnError,
                RetryMethodBlacklist = settings.retryMethodBlacklist ?? new string[0],
                XDebug = settings.xdebugRequest,
                ProfileRequest = settings.profileRequest,
                ReconnectHandler = this,
                RequestHandler = this
            };
        }
    }
}
