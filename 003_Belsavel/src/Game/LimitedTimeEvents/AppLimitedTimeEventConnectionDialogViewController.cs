/*
 * Shows the limited-time event connection dialog. Present queues ShowView with the presentation
 * manager. ShowView pauses the main canvas snapshot, creates the "LimitedTimeEventConnectDialog"
 * dialog, passes this controller to its view and shows it. The main button hides the dialog. When
 * the dialog is dismissed, the controller removes ShowView from the queue and unsubscribes from
 * the dialog's events.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game.UI;
using Belsavel.LimitedTimeEvents;

namespace Belsavel.Game.LimitedTimeEvents {
  public class AppLimitedTimeEventConnectionDialogViewController : IViewEventSubscriber, IViewDismissSubscriber {
  
    SpecialWorldEvent _limitedTimeEvent;
    Dialog _dialog;

    public AppLimitedTimeEventConnectionDialogViewController(ILimitedTimeEvent myEvent) {
      _limitedTimeEvent = myEvent as SpecialWorldEvent;
    }

    #region Properties
    public SpecialWorldEvent LimitedTimeEvent {
      get {
        if (_limitedTimeEvent == null) {
          // If the constructor got null or an event that is not a SpecialWorldEvent, this falls
          // back to the manager's active event. The result can still be null, and while it is null
          // the lookup runs again on every get.
          _limitedTimeEvent = LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as SpecialWorldEvent;
        }
        return _limitedTimeEvent;
      }
    }
    #endregion

    public static void Present(AppLimitedTimeEventConnectionDialogViewController controller) {
      // Present the dialog using the presentation manager.
      Singleton<ViewPresentationManager>.Instance.Push(controller.ShowView, ViewPresentation.Immediate);
    }
    
    void ShowView() {
      Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();
      // _dialog is only set inside this callback, so OnViewDismiss and PressedMainButton rely on
      // the callback having run first.
      ViewManagerRegistry.MainViewManager.Create<Dialog>("LimitedTimeEventConnectDialog", (Dialog dialog) => {
        _dialog = dialog;
        var controlDialogView = dialog.gameObject.GetComponent<AppLimitedTimeEventConnectionDialogView>();
        controlDialogView.Configure(this);
        dialog.SubscribeToViewEvents(this);
        dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
        dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
        dialog.Show();
      });

    }
    
    // implementing the IViewDismissSubscriber interface
    public void OnViewDismiss(GameObject view)  {
      // Removes the entry that Present pushed. Delegates built from the same instance and method
      // compare equal, so this new method group matches it.
      Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
      _dialog.UnsubscribeToViewEvents(this);
    }

    public void PressedMainButton() {
      _dialog.Hide();
    }

  }
}
