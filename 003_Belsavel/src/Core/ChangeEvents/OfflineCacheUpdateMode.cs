/*
 * Two modes for when the offline cache is updated: when an event is added, or on flush.
 */
namespace Belsavel.Core.ChangeEvents
{
    public enum OfflineCacheUpdateMode
    {
        UpdateOnAdd,
        UpdateOnFlush
    }
}
