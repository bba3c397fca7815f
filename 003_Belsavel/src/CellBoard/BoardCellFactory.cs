using System;
using UnityEngine;

namespace Belsavel.CellBoard
{
    /// <summary>
    /// Wrapper to to be used in unity engine calls in order for
    /// them to be able to use a parameter equal to the number of arguments
    /// the actual board manager function requires
    /// </summary>
    public class BoardCellFactory
    {
        private BoardManager _boardManager;

        public BoardCellFactory(BoardManager bm)
        {
            _boardManager = bm;
        }

        /// <summary>
        /// Static instance that is set from outside this class, so it stays null until assigned.
        /// </summary>
        public static BoardCellFactory Instance { get; set; }

        /// <summary>
        /// Passes the callback through to the board manager, which decides when it is called.
        /// </summary>
        public void CreateCell(int itemId, Action<Cell> creationCallback)
        {
            _boardManager.CreateCell(itemId, creationCallback);
        }

        public void CreateCellAtPosition(int itemId, Vector3 position, Action<Cell> creationCallback)
        {
            // The callback runs only when a cell was created; on a null result it is never called.
            Cell createdCell = _boardManager.CreateCell(itemId, position);
            if (createdCell != null)
            {
                creationCallback(createdCell);
            }
        }

        /// <summary>
        /// Creates a cell off board, and sets its parent to BoardManager.
        /// Should always use this instead of CreateCell in Action because
        /// there is no registry, for instance, that will fix its parent to a misc parent (if on the board).
        /// </summary>
        public void CreateOffBoardCell(int itemId, Action<Cell> creationCallback)
        {
            Action<Cell> creationCallbackWrapper = (cell) => {
                // Keeps world position while reparenting under the board manager, since no
                // registry reparents off-board cells.
                cell.transform.SetParent(_boardManager.transform, true);

                // nothing wrappable for now, but leaving wrapper in place
                creationCallback(cell);
            };

            CreateCell(itemId, creationCallbackWrapper);
        }

        /// <summary>
        /// Helper to expose entering ground mode with a pre-selected cell on ground
        /// </summary>
        public void EnterGroundEditModeWithId(int itemId)
        {
            _boardManager.EnterGroundEditMode(itemId);
        }
    }
}
