using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// Added to a shown view to hide it at once: the ViewShowHideHelper on this object skips its hide
    /// animation, and the hide ends (and a dialog is destroyed) destructionDelay seconds after it begins.
    /// </summary>
    public class DialogHideWithoutAnimation : MonoBehaviour
    {
        public float destructionDelay;

        private void Start()
        {
            var view = GetComponent<ManagedView>();
            if (view != null)
            {
                view.Hide();
            }
        }
    }
}
