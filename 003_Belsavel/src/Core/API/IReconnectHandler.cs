/*
 * Declares a hook that re-issues a request, given the internal request and the ResponseMessage it
 * received.
 */
namespace Belsavel.Core.API
{
    public interface IReconnectHandler
    {
        void RetryPerformRequest(IRequestInternal request, ResponseMessage responseMessage);
    }
}
