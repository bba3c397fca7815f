using Belsavel.Core;

namespace Belsavel.UI
{
    /// <summary>
    /// A dialog that, once hidden and dismissed, goes back to its ViewManager for reuse (under its
    /// prefab name) instead of being destroyed.
    /// </summary>
    public class ReusableDialog : Dialog
    {
        protected override void OnHidden()
        {
            Helper.ViewDismiss();
            var manager = ViewManager.GetParentViewManager(transform);
            if (manager != null)
                manager.StoreForReuse(gameObject, gameObject.name);
            else
                Destroy(gameObject);
        }
    }
}
