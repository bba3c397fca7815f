/*
 * Back-button callback that clears the current selection through the SelectionManager singleton;
 * its Parent is stored but not used.
 */
using Belsavel.Core;
using Belsavel.InputHandling;

namespace Belsavel.UI
{
    public class AndroidBackButtonCallbackDeselect : IAndroidBackButtonCallback
    {
        #region Public Methods
        public UnityEngine.MonoBehaviour Parent { get; set; }

        public void Invoke()
        {
            SelectionManager.Instance.Deselect();
        }
        #endregion
    }
}
