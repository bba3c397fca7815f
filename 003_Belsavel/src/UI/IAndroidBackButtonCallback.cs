using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// Parent is the owning behaviour; only the currently selected callback is invoked on a back
    /// press.
    /// </summary>
    public interface IAndroidBackButtonCallback
    {
        MonoBehaviour Parent {get; set;}

        // This function will be invoked if back button is pressed and is currently selected.
        void Invoke();
    }
}
