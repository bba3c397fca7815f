using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// Marker: the ViewShowHideHelper on this object hides at once, skipping its hide animation.
    /// </summary>
    public class DialogHideWithoutAnimation : MonoBehaviour
    {
    }
}
