/*
 * Back-button callback that asks before quitting: it builds a message dialog from localized
 * header, message and button strings and presents it.
 */
using Belsavel.Core;

namespace Belsavel.UI
{
    using UnityEngine;

    public class AndroidBackButtonCallbackQuit : IAndroidBackButtonCallback
    {
        #region Public Methods
        public UnityEngine.MonoBehaviour Parent { get; set; }

        public void Invoke()
        {
            string buttonTitle = AppStrings.Instance.StringForKey("ANDROID_DEFAULT_BACK_BUTTON:BUTTON");
            // Application.Quit is handed to the dialog as a callback, so quitting happens only
            // when the dialog invokes it, not during this method.
            MessageViewController messageViewController = new MessageViewController(AppStrings.Instance.StringForKey("ANDROID_DEFAULT_BACK_BUTTON:HEADER"),
                                                                                    AppStrings.Instance.StringForKey("ANDROID_DEFAULT_BACK_BUTTON:MESSAGE"),
                                                                                    "MessageDialog",
                                                                                    buttonTitle,
                                                                                    null,
                                                                                    Application.Quit,
                                                                                    null);
            // ViewPresentation.Immediate is passed so the dialog is presented in direct response
            // to the press.
            MessageViewController.Present(messageViewController, ViewPresentation.Immediate);
        }
        #endregion
    }
}
