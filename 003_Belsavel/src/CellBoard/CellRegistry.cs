/*
 * Lazily created lookup from cell id to Cell object, shared through Instance. Register ignores
 * null cells and id zero, and overwrites any earlier entry with the same id. Unregister removes an
 * entry only when it is that exact cell, so an old cell leaving cannot evict a newer one
 * registered under its id.
 */
using System.Collections.Generic;

namespace Belsavel.CellBoard
{
    /// <summary>
    /// The cells present in the scene, by cell id. Cells add and remove themselves.
    /// </summary>
    public class CellRegistry
    {
        private static CellRegistry s_instance;
        private readonly Dictionary<ulong, Cell> _cells = new Dictionary<ulong, Cell>();

        public static CellRegistry Instance
        {
            get { return s_instance ?? (s_instance = new CellRegistry()); }
        }

        public IEnumerable<Cell> Cells
        {
            get { return _cells.Values; }
        }

        public void Register(Cell cell)
        {
            if (cell != null && cell.CellId != 0)
            {
                _cells[cell.CellId] = cell;
            }
        }

        public void Unregister(Cell cell)
        {
            Cell registered;
            if (cell != null && _cells.TryGetValue(cell.CellId, out registered) && registered == cell)
            {
                _cells.Remove(cell.CellId);
            }
        }

        public Cell GetCellById(ulong cellId)
        {
            Cell cell;
            if (!_cells.TryGetValue(cellId, out cell))
            {
                return null;
            }
            // Register never stores null, so this catches a stored cell whose equality operator
            // now reports null; the entry is dropped and treated as missing.
            if (cell == null)
            {
                _cells.Remove(cellId);
                return null;
            }
            return cell;
        }
    }
}
