namespace Belsavel.UI
{
    /// <summary>
    /// Marker for view event subscribers; the IView*Subscriber interfaces add one handler each.
    /// </summary>
    public interface IViewEventSubscriber
    {
    }
}
