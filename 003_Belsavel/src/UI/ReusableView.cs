namespace Belsavel.UI
{
    /// <summary>
    /// A view that, once hidden, is dismissed and handed back to its ViewManager for reuse under
    /// its object name (the prefab name it was managed under).
    /// </summary>
    public class ReusableView : ManagedView
    {
        protected override bool Reusable => true;
    }
}
