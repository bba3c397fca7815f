/*
 * Read-only description of an API request: Url and Host, the IAPIRequest message, its type, the
 * synchronous and blocking flags, and the timeout.
 */
using Belsavel.LifeCycle;

namespace Belsavel.Core.API
{
    public interface IRequest
    {
        string Url { get; }
        string Host { get; }
        IAPIRequest Message { get; }
        APIRequestType RequestType { get; }
        bool IsSynchronous { get; }
        bool IsBlockingCall { get; }
        int Timeout { get; }
    }

}
