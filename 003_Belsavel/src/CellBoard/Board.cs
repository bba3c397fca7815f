using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.CellBoard
{
    /// <summary>
    /// The user's board as the game context holds it: its cells by id.
    /// </summary>
    public abstract class Board<TCell, TSelf> : GameContextModel<BoardMessage, TSelf>
        where TCell : class, ICellMessage
        where TSelf : MonoBehaviour
    {
        protected Board() : base()
        { }

        /// <summary>Key of this board in per-board user data; the user has the one board, 0.</summary>
        public int BoardId { get; protected set; }

        public BoardMessage BoardInfo
        {
            get { return Data; }
        }

        public IEnumerable<TCell> Cells
        {
            get
            {
                if (Data == null || Data.cells == null)
                {
                    yield break;
                }
                foreach (object cell in Data.cells)
                {
                    TCell typed = cell as TCell;
                    if (typed != null)
                    {
                        yield return typed;
                    }
                }
            }
        }

        public TCell GetCellById(ulong cellId)
        {
            return Data == null || Data.cells == null ? null : Data.GetCellById(cellId) as TCell;
        }
    }
}
