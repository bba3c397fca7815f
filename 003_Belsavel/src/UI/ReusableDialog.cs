namespace Belsavel.UI
{
    /// <summary>
    /// A dialog that, once hidden and dismissed, goes back to its ViewManager for reuse (under its
    /// prefab name) instead of being destroyed.
    /// </summary>
    public class ReusableDialog : Dialog
    {
        protected override bool Reusable => true;
    }
}
