using Belsavel.UI;

namespace Belsavel.Game
{
    /// <summary>
    /// Root of a full-screen view (world map, puzzle, HUD) under a ViewManager. One root is current
    /// at a time (see IRootViewExtensions.ReplaceRoot). It has ReusableRootView's members, but its own
    /// Awake takes the place of the reuse subscription: a root that finishes hiding is dismissed and
    /// destroyed.
    /// </summary>
    public class RootView : ReusableRootView
    {
        private void Awake()
        {
            ShowHideHelper.OnHidden = OnHidden;
        }

        private void OnHidden()
        {
            ShowHideHelper.ViewDismiss();
            Destroy(gameObject);
        }
    }
}
