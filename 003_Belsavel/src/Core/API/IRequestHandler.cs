namespace Belsavel.Core.API
{
    /// <summary>
    /// Every new request will be handed off to all request handlers.
    /// </summary>
    public interface IRequestHandler
    {
        /// <summary>
        /// Each handler is told about success, error, sync error and session token changes.
        /// </summary>
        void HandleRequestSuccess(IRequestInternal request, ResponseMessage responseMessage);
        void HandleRequestError(IRequestInternal request, ResponseMessage responseMessage);
        /// <summary>
        /// Called when the server rejects the client's synced state, separately from ordinary
        /// request errors.
        /// </summary>
        void HandleSyncError(IRequestInternal request, ResponseMessage responseMessage);
        void HandleSessionUpdated(string sessionToken);
    }
}
