using UnityEngine;

namespace Belsavel.Game.UI
{
    // The scroll area of a reward list; code switches horizontal scrolling on when the list overflows.
    public class ScrollRectStep : MonoBehaviour
    {
        public bool horizontal = true;
    }
}
