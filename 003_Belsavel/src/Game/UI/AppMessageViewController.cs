/*
 * Configures and presents a generic message dialog and routes its button presses and dismissal to
 * callbacks supplied by the caller. Present queues ShowView through a PresentViewRequest. ShowView
 * sets Loading, can pause and display a snapshot, and asks the main view manager to create the
 * prefab, storing the load request so Dismiss can cancel it. When the dialog arrives, it is
 * configured from this controller's getters and shown. Dismissal ends in OnViewDismiss, which
 * clears the view, removes the request, unsubscribes and runs the post-dismiss callback.
 */
namespace Belsavel.Game.UI
{
    using UnityEngine;
    using Belsavel.UI;
    using Belsavel.Core;
    using System;
    using Belsavel.BundlePacks;
    
    public class AppMessageViewController : IViewEventSubscriber, IViewDismissSubscriber
    {
        private string _headerText;
        private string _messageText;
        private string _positiveButtonText;
        private string _negativeButtonText;
        private string _prefabName;
        private string _characterImageName;
        
        /// <summary>
        /// These callbacks are never null, because missing ones are replaced by empty delegates;
        /// the button and dismiss paths therefore invoke them without checks.
        /// </summary>
        private Action _confirmPositive;
        private Action _confirmNegative;
        private Action _postDismiss;
        
        // Internal
        private AppMessageView _appMessageView;
        /// <summary>
        /// Created by each Present; Dismiss and OnViewDismiss use it, so Present must have run
        /// first.
        /// </summary>
        private PresentViewRequest _presentViewRequest;
        
        // Other settings
        public bool showCloseButton = false;
        /// <summary>
        /// When true, a snapshot is paused and displayed before loading and SnapshotRemovalBehavior
        /// is added to the dialog. Dismiss also resumes and hides the snapshot if it cancels a
        /// load.
        /// </summary>
        private bool _shouldSnapshot;
        
        
        // Constructors
        public AppMessageViewController(
            string characterImageName = "",
            string header = null,
            string message = null, 
            string prefabName = "MessageDialog",
            string positiveButtonText = null, 
            string negativeButtonText = null,
            Action confirmPositiveCallback = null,
            Action confirmNegativeCallback = null,
            bool showCloseButton = false,
            bool autoAssignAndroidBackButton = true,
            bool shouldSnapshot = true
        )
        {
            _headerText = header;
            _messageText = message; 

            _confirmPositive = confirmPositiveCallback ?? delegate() {};
            _confirmNegative = confirmNegativeCallback ?? delegate() {};
            _postDismiss = delegate {};

            _positiveButtonText = positiveButtonText;
            _negativeButtonText = negativeButtonText;
            _prefabName = prefabName;

            this.showCloseButton = showCloseButton;
            this.AutoAssignAndroidBackButton = autoAssignAndroidBackButton;
            _shouldSnapshot = shouldSnapshot;
            _characterImageName = characterImageName;
        }
        
        /// <summary>
        /// Only ShowView, its load callback and Dismiss change this.
        /// </summary>
        public bool Loading { get; private set; }

        public bool AutoAssignAndroidBackButton { get; private set; }

        public string HeaderText { get { return _headerText; } }

        public string MessageText { get { return _messageText; } }

        public string PositiveButtonText { get { return _positiveButtonText; } }

        public string NegativeButtonText { get { return _negativeButtonText; } }

        public string CharacterImageName { get { return _characterImageName; } }

        public void SetPostDismissCallback(Action postDismissCallback)
        {
            // A null argument resets the callback to a no-op rather than storing null.
            _postDismiss = postDismissCallback ?? delegate() {};
        }

        // Presentation
        public static void Present(AppMessageViewController controller, ViewPresentation type)
        {
            // Loading is true from ShowView until the dialog is created or Dismiss cancels its
            // load, so presenting again during that window is ignored.
            if (controller.Loading) {
                return;
            }

            controller._presentViewRequest = new PresentViewRequest(controller.ShowView, type);
            controller._presentViewRequest.Push();
        }
        
        private void ShowView()
        {
            Loading = true;
            
            if (_shouldSnapshot) {
                Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();
            }

            _presentViewRequest.ViewLoadRequest = ViewManagerRegistry.MainViewManager.Create<Dialog>(_prefabName, (dialog) => {
                // Cleared as soon as the dialog arrives and before it is configured, so a later
                // Present passes its check.
                Loading = false;
                _appMessageView = dialog.GetComponent<AppMessageView>();
                _appMessageView.Configure(this);

                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                if (_shouldSnapshot) {
                    dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                }
                
                dialog.SubscribeToViewEvents(this);
                dialog.Show();
            });
        }
        
        // Dismissal
        public void Dismiss()
        {
            // Cancel runs even if the view has not loaded yet; Hide runs only when the view
            // exists. A cancelled load never calls back, so Loading is cleared and its snapshot
            // removed here.
            if (_presentViewRequest.IsLoading()) {
                Loading = false;
                if (_shouldSnapshot) {
                    Snapshotter.MainCanvasSnapshotter.ResumeAndHide();
                }
            }
            _presentViewRequest.Cancel();

            if (_appMessageView != null) {
                _appMessageView.GetComponent<Dialog>().Hide();
            }
        }
        
        public void OnViewDismiss(GameObject view)
        {
            _appMessageView = null;
            _presentViewRequest.Remove();

            view.GetComponent<ViewShowHideHelper>().Unsubscribe(this);
            // Runs last, after the view reference and the request have been cleared, so it can
            // call Present on this controller again.
            _postDismiss();
        }
                
        // Button handling
        public void ConfirmNegative()
        {
            // Only runs the callback and does not hide the dialog, so closing it is left to the
            // callback or to Dismiss.
            _confirmNegative();
        }

        public void ConfirmPositive()
        {
            _confirmPositive();
        }
    }
}
