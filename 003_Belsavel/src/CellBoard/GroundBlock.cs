using UnityEngine;

namespace Belsavel.CellBoard
{
    /// <summary>
    /// One tile of the board's ground.
    /// </summary>
    public class GroundBlock : MonoBehaviour
    {
    }
}
