/*
 * Keeps at most one blocking processing dialog, tracked in the static _current. Present dismisses
 * the current one, then queues ShowView through a PresentViewRequest. ShowView creates the dialog
 * asynchronously, sets the optional message and adds a no-op Android back behavior. Dismissal can
 * come before the queue runs ShowView, or before creation completes, so _dismissed is checked at
 * both points. In those cases the request is removed instead of showing. Once a shown dialog is
 * hidden, OnViewDismiss unsubscribes and removes the request.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.UI
{
    /// <summary>
    /// A blocking "processing" dialog shown while a request runs. Only one is up at a time:
    /// presenting another, or the static Dismiss, takes the current one away.
    /// </summary>
    public class ProcessingViewController : IViewEventSubscriber, IViewDismissSubscriber
    {
        private static ProcessingViewController _current;

        private readonly string _prefabName;
        private readonly string _message;
        private PresentViewRequest _request;
        private Dialog _dialog;
        /// <summary>
        /// Never reset, so after dismissal this controller's ShowView only removes its request.
        /// </summary>
        private bool _dismissed;

        public ProcessingViewController(string prefabName = "ProcessingViewDialog", string message = null)
        {
            _prefabName = prefabName;
            _message = message;
        }

        public static void Present(ProcessingViewController controller, ViewPresentation type = ViewPresentation.Immediate)
        {
            Dismiss();
            _current = controller;
            controller._request = new PresentViewRequest(controller.ShowView, type);
            controller._request.Push();
        }

        public static void Dismiss()
        {
            var current = _current;
            // Cleared before DismissView runs, so _current is null or the newly presented
            // controller, not the one being taken down.
            _current = null;
            if (current != null)
            {
                current.DismissView();
            }
        }

        private void ShowView()
        {
            if (_dismissed)
            {
                _request.Remove();
                return;
            }

            ViewManagerRegistry.MainViewManager.Create<Dialog>(_prefabName, dialog =>
            {
                if (_dismissed)
                {
                    // Creation finished after Dismiss; the dialog was never shown, so it is
                    // destroyed directly rather than hidden.
                    Object.Destroy(dialog.gameObject);
                    _request.Remove();
                    return;
                }

                _dialog = dialog;
                var label = dialog.GetComponentInChildren<FontController>();
                if (label != null)
                {
                    label.SetTextIfStringNotNull(_message);
                }

                dialog.GetOrAddComponent<AndroidBackNoOpBehavior>();
                dialog.SubscribeToViewEvents(this);
                dialog.Show();
            });
        }

        private void DismissView()
        {
            _dismissed = true;
            if (_dialog != null)
            {
                // Hiding ends in the dismiss event, where OnViewDismiss removes the request. With
                // no dialog yet, that event never comes, so the request is removed here.
                _dialog.Hide();
            }
            else if (_request != null)
            {
                _request.Remove();
            }
        }

        public void OnViewDismiss(GameObject view)
        {
            view.GetComponent<Dialog>().UnsubscribeToViewEvents(this);
            _dialog = null;
            _request.Remove();
        }
    }
}
