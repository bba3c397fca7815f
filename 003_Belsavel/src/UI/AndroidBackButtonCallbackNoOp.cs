/*
 * Back-button callback that does nothing, used as the default when a view assigns no other
 * callback.
 */
using Belsavel.Core;

namespace Belsavel.UI
{
    public class AndroidBackButtonCallbackNoOp : IAndroidBackButtonCallback
    {
        #region Public Methods
        public UnityEngine.MonoBehaviour Parent { get; set; }

        public void Invoke()
        {
            
        }
        #endregion
    }
}
