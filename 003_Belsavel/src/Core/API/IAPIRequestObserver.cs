/*
 * Receives an API request's outcome, the request plus its ResponseMessage, on success or on error.
 */
namespace Belsavel.Core.API
{
    public interface IAPIRequestObserver
    {
        void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response);
        void OnAPIRequestError(IAPIRequest request, ResponseMessage response);
    }
}
