using System.Collections.Generic;
using System.IO;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.StdLib;
using Belsavel.Core.Protobuf;
using Belsavel.Game.Common;
using Belsavel.UI.Logging;
using UnityEngine;
using UnityEngine.SceneManagement;
using Belsavel.Game.UI;

namespace Belsavel.Game
{
  public class TutorialDialogController : IViewEventSubscriber, IViewHideEndSubscriber, IViewDismissSubscriber
  {
    #region Java Generated (DO NOT EDIT)

    Popup _dialog;
    TutorialDialogView _dialogView;

    bool _shouldDestroy;

    public string text;
    public string headerText;
    public string dialogVideo;
    public List<string> dialogSequenceImages;
    public TutorialContentType contentType;

    public static void Present(TutorialDialogController controller)
    {
      ViewManagerRegistry.MainViewManager.Create<Popup>("TutorialDialog", createdDialog => {
        if (controller._shouldDestroy)
        {
          createdDialog.Hide();
          return;
        }

        controller._dialog = createdDialog;

        controller._dialog.gameObject.SetActive(true);

        controller._dialogView = createdDialog.transform.GetComponent<TutorialDialogView>();
        controller._dialogView.Configure(controller);

        createdDialog.SubscribeToViewEvents(controller);
        createdDialog.GetOrAddComponent<AndroidBackNoOpBehavior>();
        createdDialog.Show();
      });
    }

    public void OnViewHideEnd(GameObject view)
    {
      TutorialAction.OnDialogClosed();

      _dialog = null;
    }

    public void OnViewDismiss(GameObject view)
    {
      _dialog.UnsubscribeToViewEvents(this);
    }

    public void HideDialogForCleanup()
    {
      if(_dialog == null)
      {
        _shouldDestroy = true;
        return;
      }

      _dialog.Hide();
      _dialog = null;
    }
    #endregion
  }
}
