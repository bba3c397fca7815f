/*
 * A position finder that never recommends a point: it returns null for any cell and board.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.CellBoard.PositionFinders
{
    public class NullBoardPositionFinder : IBoardPositionFinder
    {

        public NullBoardPositionFinder ()
        {

        }


        public TransformData? GetRecommendedPointForNewItem (Cell cell, BoardManager boardManager)
        {
            return null;
        }

    }
}
