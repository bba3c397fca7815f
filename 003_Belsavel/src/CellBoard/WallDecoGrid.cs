using UnityEngine;

namespace Belsavel.CellBoard
{
    /// <summary>
    /// The two wall grids wall decorations snap to: the wall along x and the wall along z.
    /// </summary>
    public class WallDecoGrid : MonoBehaviour
    {
        [SerializeField] private MonoBehaviour _xGrid;
        [SerializeField] private MonoBehaviour _zGrid;

        public IGrid XGrid { get { return _xGrid as IGrid; } }
        public IGrid ZGrid { get { return _zGrid as IGrid; } }

        /// <summary>A decoration turned 0 or 180 degrees hangs on the x wall, 90 or 270 on the z wall.</summary>
        public static WallOrientation GetWallOrientation(IGridObject gridObject)
        {
            if (gridObject == null)
            {
                return WallOrientation.NONE;
            }
            int quarterTurns = ((gridObject.GridRotation % 360) + 360) % 360 / 90;
            return quarterTurns % 2 == 0 ? WallOrientation.X : WallOrientation.Z;
        }
    }
}
