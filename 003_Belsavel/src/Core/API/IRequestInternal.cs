/*
 * Adds to IRequest the observer to notify and a Perform method driven by RequestArgs.
 */
namespace Belsavel.Core.API
{
    public interface IRequestInternal : IRequest
    {
        IAPIRequestObserver Observer { get; }
        void Perform(RequestArgs requestArgs);
    }
}
