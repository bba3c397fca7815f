namespace Belsavel.UI
{
    /// <summary>
    /// A non-modal view (tooltip, banner, flying object) created through a ViewManager. Once hidden
    /// it is dismissed and destroyed.
    /// </summary>
    public class Popup : ManagedView
    {
    }
}
