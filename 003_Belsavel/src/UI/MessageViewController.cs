using System;
using Belsavel.Game.UI;

namespace Belsavel.UI
{
    /// <summary>
    /// A message dialog (header, body, up to two buttons) queued on the ViewPresentationManager.
    /// It is presented through AppMessageViewController, which drives the AppMessageView of the
    /// message prefabs.
    /// </summary>
    public class MessageViewController
    {
        private readonly AppMessageViewController _controller;

        public MessageViewController(
            string headerString,
            string bodyString,
            string assetPrefabName = "MessageDialog",
            string okButtonText = null,
            string cancelButtonText = null,
            Action okAction = null,
            Action cancelAction = null,
            bool hideCancelButton = false,
            bool autoAssignAndroidBackButton = true,
            bool shouldSnapshot = true,
            Action dismissAction = null,
            string characterImageName = null)
        {
            // A hidden cancel button gets no label of its own; the prefab's stays.
            _controller = new AppMessageViewController(characterImageName ?? string.Empty, headerString, bodyString,
                assetPrefabName, okButtonText, hideCancelButton ? null : cancelButtonText, okAction, cancelAction,
                false, autoAssignAndroidBackButton, shouldSnapshot);
            if (dismissAction != null)
            {
                _controller.SetPostDismissCallback(dismissAction);
            }
        }

        public MessageViewController(string text, string secondaryText, string prefabName, string primaryButtonKey)
            : this(text, secondaryText, prefabName, primaryButtonKey, null, null, null)
        {
        }

        public static void Present(MessageViewController controller, ViewPresentation type = ViewPresentation.Immediate)
        {
            AppMessageViewController.Present(controller._controller, type);
        }
    }
}
