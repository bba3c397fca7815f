/*
 * Places new cells on the board and reports which grid squares are free. A square is one client
 * unit, found by rounding x and z. A square is free when no cell in CellRegistry covers it with
 * its footprint, so cells that are not registered do not block it. CreateCell builds a Cell object
 * with a child CellItem, gives it a message with a fresh id and the item id, and lets
 * Cell.SetupWithCellInfo register and place it. Free-position searches widen ring by ring around a
 * point. EnterGroundEditMode only records the item id and raises its event.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.CellBoard
{
    /// <summary>
    /// Places cells on the board: creates them for new items and finds free grid positions
    /// (one grid unit per client unit, footprints taken from the cells in the CellRegistry).
    /// </summary>
    public class BoardManager : Singleton<BoardManager>
    {
        /// <summary>
        /// Largest ring searched, so at most a 129 by 129 square around the point is tried before
        /// the search returns null.
        /// </summary>
        private const int kMaxSearchRadius = 64;

        public static event Action<int> OnGroundEditModeEntered = delegate { };

        /// <summary>
        /// Minimal ICellMessage wrapper, so a freshly made CellMessage can be handed to
        /// Cell.SetupWithCellInfo.
        /// </summary>
        private class PlacedCell : ICellMessage
        {
            public CellMessage BaseCell { get; set; }
        }

        public int GroundEditItemId { get; private set; }

        public Vector3 BoardCenter
        {
            get
            {
                // Without a board, the manager's own position is used as the centre.
                BoardMessage board = SharedBoard.IsInstantiated() ? SharedBoard.Instance.BoardInfo : null;
                if (board == null)
                {
                    return transform.position;
                }
                Vector3 size = CellBoardExtensions.ServerToClientVector(board.ServerWidth, 0f, board.ServerHeight);
                return board.Position + size * 0.5f;
            }
        }

        /// <summary>Creates the cell at the free position nearest the board centre.</summary>
        public void CreateCell(int itemId, Action<Cell> creationCallback)
        {
            Vector3? position = GetNearestFreePositionFromPoint(BoardCenter);
            // When no free square lies within the search radius, the cell is still made, at the
            // board centre itself.
            Cell cell = CreateCell(itemId, position ?? BoardCenter);
            if (cell != null && creationCallback != null)
            {
                creationCallback(cell);
            }
        }

        public Cell CreateCell(int itemId, Vector3 position)
        {
            // An unknown item id makes no object and returns null, so the callback in the other
            // overload is skipped.
            if (!CellBoardItemList.Instance.ContainsKey(itemId))
            {
                S8Debug.LogWarning("BoardManager: unknown item " + itemId);
                return null;
            }
            var message = new CellMessage { cellId = NextCellId(), itemId = itemId };
            message.Position = position;

            var cellObject = new GameObject("Cell");
            cellObject.transform.SetParent(transform, false);
            var itemObject = new GameObject("CellItem");
            itemObject.transform.SetParent(cellObject.transform, false);
            Cell cell = cellObject.AddComponent<Cell>();
            cell.item = itemObject.AddComponent<CellItem>();
            cell.SetupWithCellInfo(new PlacedCell { BaseCell = message });
            return cell;
        }

        public void EnterGroundEditMode(int itemId)
        {
            GroundEditItemId = itemId;
            OnGroundEditModeEntered(itemId);
        }

        public List<Vector3> GetFreePositionsAdjacentToCell(Cell cell)
        {
            var positions = new List<Vector3>();
            IntVector2 origin = GridPosition(cell.Position), size = cell.Size;
            // Walks a square one step larger than the footprint on every side and keeps only its
            // border. For a 2 by 1 cell at (3,4), that is x 2..5 and y 3..5, giving 10 squares
            // before the free check.
            for (int x = origin.x - 1; x <= origin.x + size.x; x++)
            {
                for (int y = origin.y - 1; y <= origin.y + size.y; y++)
                {
                    bool onRing = x == origin.x - 1 || x == origin.x + size.x || y == origin.y - 1 || y == origin.y + size.y;
                    if (onRing && IsFree(x, y))
                    {
                        // Grid y is world z; the new position keeps the cell's own height.
                        positions.Add(new Vector3(x, cell.Position.y, y));
                    }
                }
            }
            return positions;
        }

        public Vector3? GetNearestFreePositionFromCell(Cell cell)
        {
            return cell == null ? null : GetNearestFreePositionFromPoint(cell.Position);
        }

        public Vector3? GetNearestFreePositionFromPoint(Vector3 point)
        {
            IntVector2 origin = GridPosition(point);
            for (int radius = 0; radius <= kMaxSearchRadius; radius++)
            {
                for (int x = origin.x - radius; x <= origin.x + radius; x++)
                {
                    for (int y = origin.y - radius; y <= origin.y + radius; y++)
                    {
                        // Only squares exactly at Chebyshev distance radius are tested, so each
                        // ring covers new ground. Radius 0 tests the point's own square first, and
                        // within a ring the first free square in x-then-y order wins.
                        if (Math.Max(Math.Abs(x - origin.x), Math.Abs(y - origin.y)) == radius && IsFree(x, y))
                        {
                            return new Vector3(x, point.y, y);
                        }
                    }
                }
            }
            return null;
        }

        private static IntVector2 GridPosition(Vector3 position)
        {
            return new IntVector2(Mathf.RoundToInt(position.x), Mathf.RoundToInt(position.z));
        }

        private static bool IsFree(int x, int y)
        {
            foreach (Cell cell in CellRegistry.Instance.Cells)
            {
                if (cell == null)
                {
                    continue;
                }
                IntVector2 origin = GridPosition(cell.Position), size = cell.Size;
                if (x >= origin.x && x < origin.x + size.x && y >= origin.y && y < origin.y + size.y)
                {
                    return false;
                }
            }
            return true;
        }

        private static ulong NextCellId()
        {
            // Ids start at 1 and go one past the largest id found in registered cells and in the
            // shared board's messages, so the first id handed out is 1.
            ulong next = 1;
            foreach (Cell cell in CellRegistry.Instance.Cells)
            {
                if (cell != null && cell.CellId >= next)
                {
                    next = cell.CellId + 1;
                }
            }
            if (SharedBoard.IsInstantiated())
            {
                foreach (ICellMessage info in SharedBoard.Instance.Cells)
                {
                    if (info.BaseCell.cellId >= next)
                    {
                        next = info.BaseCell.cellId + 1;
                    }
                }
            }
            return next;
        }
    }
}
