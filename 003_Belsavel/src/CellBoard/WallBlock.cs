using UnityEngine;

namespace Belsavel.CellBoard
{
    /// <summary>
    /// One tile of the board's wall; wall decorations are parented to it.
    /// </summary>
    public class WallBlock : MonoBehaviour
    {
    }
}
