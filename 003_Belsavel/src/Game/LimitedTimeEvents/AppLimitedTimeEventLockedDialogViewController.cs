/*
 * Shows the limited-time event locked dialog. The flow matches the connection dialog, except that
 * Present calls ShowView directly. ShowView creates the "LimitedTimeEventLockedDialog" dialog,
 * configures its view with this controller, adds back-button and snapshot-removal behaviours and
 * shows it. The main button hides the dialog, and dismissal unsubscribes the controller.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game.UI;
using Belsavel.LimitedTimeEvents;

namespace Belsavel.Game.LimitedTimeEvents {
  public class AppLimitedTimeEventLockedDialogViewController : IViewEventSubscriber, IViewDismissSubscriber {
  
    SpecialWorldEvent _limitedTimeEvent;
    Dialog _dialog;

    public AppLimitedTimeEventLockedDialogViewController(ILimitedTimeEvent myEvent) {
      _limitedTimeEvent = myEvent as SpecialWorldEvent;
    }

    #region Properties
    public SpecialWorldEvent LimitedTimeEvent {
      get {
        if (_limitedTimeEvent == null) {
          // The fallback runs when the constructor argument was null or of another type. It can
          // still yield null and is retried on each get while null.
          _limitedTimeEvent = LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as SpecialWorldEvent;
        }
        return _limitedTimeEvent;
      }
    }
    #endregion

    public static void Present(AppLimitedTimeEventLockedDialogViewController controller) {
      // Shows the dialog at once, without going through the presentation manager's queue.
      controller.ShowView();
    }
    
    void ShowView() {
      Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();
      // _dialog is only assigned here, so the button and dismiss handlers need this callback to
      // have run.
      ViewManagerRegistry.MainViewManager.Create<Dialog>("LimitedTimeEventLockedDialog", (Dialog dialog) => {
        _dialog = dialog;
        var controlDialogView = dialog.gameObject.GetComponent<AppLimitedTimeEventLockedDialogView>();
        controlDialogView.Configure(this);
        dialog.SubscribeToViewEvents(this);
        dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
        dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
        dialog.Show();
      });
    }
    
    // implementing the IViewDismissSubscriber interface
    public void OnViewDismiss(GameObject view)  {
      Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
      _dialog.UnsubscribeToViewEvents(this);
    }

    public void PressedMainButton() {
      _dialog.Hide();
    }

  }
}
