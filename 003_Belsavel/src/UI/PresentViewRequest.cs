/*
 * Pairs a presentation action with a ViewPresentation type and pushes it to, or removes it from,
 * the shared ViewPresentationManager singleton. A bare Action is wrapped in a PresentViewAction
 * first. An attached ViewLoadRequest decides whether the request is still loading, and Cancel uses
 * it to abort the load.
 */
using System;

namespace Belsavel.UI
{
    public class PresentViewRequest
    {
        private ViewPresentation _type;
        private IPresentationAction _showAction;

        public PresentViewRequest(IPresentationAction showAction, ViewPresentation type)
        {
            _showAction = showAction;
            _type = type;
        }

        public PresentViewRequest(Action showAction, ViewPresentation type)
        {
            _showAction = new PresentViewAction(showAction);
            _type = type;
        }

        public ViewLoadRequest ViewLoadRequest { get; set; }

        public void Push()
        {
            Singleton<ViewPresentationManager>.Instance.Push(_showAction, _type);
        }

        public void Remove()
        {
            Singleton<ViewPresentationManager>.Instance.Remove(_showAction);
        }

        /// <summary>
        /// Does nothing unless the attached load is still running; then it cancels the load,
        /// detaches it and removes the action from the manager, so a request that has finished
        /// loading stays on the stack.
        /// </summary>
        public void Cancel()
        {
            if (IsLoading())
            {
                ViewLoadRequest.Cancel();
                ViewLoadRequest = null;
                Remove();
            }
        }

        public bool IsLoading()
        {
            return ViewLoadRequest != null && ViewLoadRequest.IsLoading();
        }
    }
}
