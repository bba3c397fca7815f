using Belsavel.Core.ChangeEvents;

namespace Belsavel.Core.API
{
    /// <summary>
    /// Signature shared by the success, error and sync error events.
    /// </summary>
    public delegate void APIRequestCallback(IAPIRequest request, ResponseMessage response);

    /// <summary>
    /// Any extensionss to StormAPI should be added here.
    /// </summary>
    public interface IStormAPI
    {
        /// <summary>
        /// True while a request flagged as blocking is still outstanding.
        /// </summary>
        bool IsBlockingCallInProgress { get; }

        string SessionToken { get; }

        IAPIConfig ApiConfig { get; }

        event APIRequestCallback APIRequestSuccess;

        event APIRequestCallback APIRequestError;

        event APIRequestCallback SyncError;

        /// <summary>
        /// Must be called before requests are performed so change events can ride along with them.
        /// </summary>
        void Init(IChangeEventControllerInternal changeEventController, StormAPISettings settings);

        /// <summary>
        /// Sends the request and raises the matching success, error or sync error event.
        /// </summary>
        void PerformRequest(IRequestInternal request);
    }

    /// <summary>
    /// Used to calback to create sync error dialog
    /// </summary>
    /// <param name="request"></param>
    /// <param name="response"></param>
    public delegate void SyncErrorCallback(IAPIRequest request, ResponseMessage response);
}
