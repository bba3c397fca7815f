/*
 * Shows the customer service info dialog through the view presentation queue. Present pushes
 * ShowView, which creates the dialog, configures its view with this controller, subscribes to its
 * events and shows it. CloseDialog hides it. The dismiss callback then unsubscribes, forgets the
 * dialog and removes ShowView from the queue.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.UI
{
    /// <summary>
    /// The customer service info dialog: shown through the presentation queue, closed by its view.
    /// </summary>
    public class CustomerServiceInfoViewController : IViewEventSubscriber, IViewDismissSubscriber
    {
        private Dialog _dialog;

        public static void Present(CustomerServiceInfoViewController controller, ViewPresentation type = ViewPresentation.Immediate)
        {
            ViewPresentationManager.Instance.Push(controller.ShowView, type);
        }

        private void ShowView()
        {
            ViewManagerRegistry.MainViewManager.Create<Dialog>("CustomerServiceInfoDialog", dialog =>
            {
                _dialog = dialog;
                dialog.GetComponent<CustomerServiceInfoView>().Configure(new CustomerServiceInfoViewConfig { controller = this });
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.SubscribeToViewEvents(this);
                dialog.Show();
            });
        }

        public void CloseDialog()
        {
            if (_dialog != null)
            {
                _dialog.Hide();
            }
        }

        public void OnViewDismiss(GameObject view)
        {
            view.GetComponent<Dialog>().UnsubscribeToViewEvents(this);
            _dialog = null;
            // Removes the entry pushed in Present, found by the same ShowView method.
            ViewPresentationManager.Instance.Remove(ShowView);
        }
    }
}
