/*
 * Adapts a Cell to IGridObject by turning its world position into rounded integer grid coordinates
 * and passing its size and rotation through unchanged.
 */
namespace Belsavel.CellBoard
{
    using Belsavel.Core;
    using UnityEngine;

    public class CellModelGridObject : IGridObject
    {
        Cell _cell;

        public CellModelGridObject(Cell cell)
        {
            _cell = cell;
        }

        public IntVector2 GridPosition
        {
            get
            {
                // The grid's second axis is world z and y is ignored, so a position of (2.6, 5,
                // -1.4) gives the grid position (3, -1).
                int x, z;
                var pos = _cell.Position;
                x = Mathf.RoundToInt(pos.x);
                z = Mathf.RoundToInt(_cell.Position.z);

                return IntVector2.Of(x, z);
            }
        }

        public IntVector2 Size
        {
            get
            {
                return _cell.Size;
            }
        }

        public int GridRotation
        {
            get
            {
                return _cell.GridRotation;
            }
        }
    }
}
