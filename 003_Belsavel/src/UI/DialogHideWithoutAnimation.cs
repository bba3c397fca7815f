using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// The ViewShowHideHelper on this object skips its hide animation: the hide ends (and a
    /// dialog is destroyed) destructionDelay seconds after it begins.
    /// </summary>
    public class DialogHideWithoutAnimation : MonoBehaviour
    {
        public float destructionDelay;
    }
}
