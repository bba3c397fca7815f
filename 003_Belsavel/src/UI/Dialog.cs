namespace Belsavel.UI
{
    /// <summary>
    /// A modal view created through a ViewManager. Once hidden it is dismissed and destroyed.
    /// </summary>
    public class Dialog : ManagedView, IDialog
    {
        public ViewShowHideHelper.ViewState DialogViewState()
        {
            return Helper.CurrentState;
        }
    }
}
