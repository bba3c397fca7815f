using System;
using Belsavel.CellBoard;

namespace Belsavel.CameraTools
{
    /// <summary>
    /// Focus on one cell: the cell is drawn on focusLayer by a separate camera while the rest of
    /// the board is dimmed. Enter and Leave tell the listeners.
    /// </summary>
    public static class CellFocusMode
    {
        public const string focusLayer = "CellFocus";

        public static event Action<Cell> OnCellFocusModeEntered = delegate { };
        public static event Action<Cell> OnCellFocusModeLeft = delegate { };

        public static Cell FocusedCell { get; private set; }

        public static void Enter(Cell cell)
        {
            if (FocusedCell != null)
            {
                Leave();
            }
            FocusedCell = cell;
            OnCellFocusModeEntered(cell);
        }

        public static void Leave()
        {
            Cell cell = FocusedCell;
            FocusedCell = null;
            if (cell != null)
            {
                OnCellFocusModeLeft(cell);
            }
        }
    }
}
