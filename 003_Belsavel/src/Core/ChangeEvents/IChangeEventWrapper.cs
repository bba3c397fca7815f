/*
 * A change event that wraps another change event of type T, supplied through SetChangeEvent.
 */
namespace Belsavel.Core.ChangeEvents
{
    public interface IChangeEventWrapper<T> : IChangeEvent where T : IChangeEvent
    {
        void SetChangeEvent(T changeEvent);
    }
}
