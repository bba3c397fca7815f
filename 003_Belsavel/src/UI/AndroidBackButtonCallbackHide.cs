/*
 * Back-button callback that hides the owning view; Parent must be set and must carry a
 * ViewShowHideHelper, whose DoHideView it calls.
 */
using Belsavel.Core;
using Belsavel.InputHandling;

namespace Belsavel.UI
{
    using UnityEngine;

    public class AndroidBackButtonCallbackHide : IAndroidBackButtonCallback
    {
        #region Public Methods
        public UnityEngine.MonoBehaviour Parent { get; set; }

        public void Invoke()
        {
            Parent.GetComponent<ViewShowHideHelper>().DoHideView();
        }
        #endregion
    }
}
