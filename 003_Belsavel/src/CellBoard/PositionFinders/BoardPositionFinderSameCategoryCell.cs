/*
 * Picks a spot for a new item near cells of the same category as the given cell's item. If there
 * are none, it uses the nearest free position to the board centre. Otherwise it goes through those
 * cells in sorted order and returns the first free adjacent position, with that cell's rotation.
 * If every cell is full, it falls back to the nearest free position from the first sorted cell.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.CellBoard.PositionFinders
{
    public class BoardPositionFinderSameCategoryCell : IBoardPositionFinder
    {
        public BoardPositionFinderSameCategoryCell ()
        {

        }

        public TransformData? GetRecommendedPointForNewItem (Cell cell, BoardManager boardManager)
        {
            var sameCategoryCells = Cell.GetCellsWithCategory (cell.item.Category);

            if (sameCategoryCells.IsEmpty ()) {
                var freePosition = boardManager.GetNearestFreePositionFromPoint (boardManager.BoardCenter);
                return TransformData.MakeNullable (freePosition);
            }

            // The cells are copied into a list so they can be sorted.
            var sameCategoryList = new List<Cell> (sameCategoryCells);
		    sameCategoryList.Sort (Cell.CompareCellsByDistanceToBoardCenter);

            foreach (var sameCategoryCell in sameCategoryList) {
				var cellPositions = boardManager.GetFreePositionsAdjacentToCell (sameCategoryCell);
				if (!cellPositions.IsEmpty ()) {
					return new TransformData (cellPositions.GetFirst (), sameCategoryCell.transform.rotation);
				}
			}


		    // This is reached only when no sorted cell has a free neighbour, so the search widens
		    // from the first cell.
		    var firstCategoryCell = sameCategoryList.GetFirst ();
			var recommendedPosition = boardManager.GetNearestFreePositionFromCell (firstCategoryCell);

			return TransformData.MakeNullable (recommendedPosition, firstCategoryCell.transform.rotation);
        }

    }
}
