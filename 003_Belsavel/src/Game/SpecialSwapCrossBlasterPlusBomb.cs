/*
 * Turns a cross-blaster-plus-bomb swap into one MatchedTiles result whose affected area is the
 * whole interactable board: every row from topVisibleRow up to FirstNonInteractableRow, and every
 * column. The actual slots come from six blasts around levelState.slot2Swapped, three along rows
 * and three along columns, all collected into one list. That list is then filtered so that only
 * slots with non-empty affected properties for this swap type remain.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game
{
    public class SpecialSwapCrossBlasterPlusBomb : ISpecialSwap
    {
        #region ISpecialSwap
        public SpecialSwapType Type()
        {
            return SpecialSwapType.CrossBlasterPlusBomb;
        }

        public MatchedTiles Apply(AppBoardController boardController)
        {
            TileSlot tile = (TileSlot)boardController.levelState.slot2Swapped;
            AppPuzzleBoard board = boardController.BoardAsType<AppPuzzleBoard>();

            MatchedTiles result = MatchedTiles.Registry.Fetch();
            result.activatingSpecial = new SpecialTileActivation();
            result.activatingSpecial.origin = tile;

            // Half-open range: with topVisibleRow = 2 and FirstNonInteractableRow = 11 this adds
            // rows 2 to 10, and equal values add none.
            for (int row = board.topVisibleRow; row < board.FirstNonInteractableRow; row++)
            {
                result.activatingSpecial.affectedRows.Add(row);
            }

            for (int column = 0; column < board.Width; column++)
            {
                result.activatingSpecial.affectedColumns.Add(column);
            }

            result.activatingSpecial.specialTileType = SpecialTileType.CrossBlaster;
            // Set before the six blasts, which all read RemovalDelay.
            result.SetRemovalDelay(tile, null);

            List<Belsavel.Puzzle.ITileSlot> slots = new List<Belsavel.Puzzle.ITileSlot>();

            boardController.AddRowSlotAnimationsForBlaster(tile.X, tile.Y - 1, slots, false, result.RemovalDelay, true, true);
            boardController.AddRowSlotAnimationsForBlaster(tile.X, tile.Y, slots, false, result.RemovalDelay, true, true);
            boardController.AddRowSlotAnimationsForBlaster(tile.X, tile.Y + 1, slots, false, result.RemovalDelay, true, true);

            boardController.AddColumnSlotAnimationsForBlaster(tile.X - 1, tile.Y, slots, false, result.RemovalDelay, true, true);
            // The centre column is the only one of the six calls with its last two flags false;
            // the rows and side columns pass true.
            boardController.AddColumnSlotAnimationsForBlaster(tile.X, tile.Y, slots, false, result.RemovalDelay, false, false);
            boardController.AddColumnSlotAnimationsForBlaster(tile.X + 1, tile.Y, slots, false, result.RemovalDelay, true, true);

            for (int x = 0; x < slots.Count; ++x)
            {
                // Each slot is cast to TileSlot, so an entry of another ITileSlot type throws
                // InvalidCastException.
                TileSlot slot = (TileSlot)slots[x];
                AffectedProperties affectedProperties = slot.PropertiesAffectedBySpecialSwapType(Type());
                if (affectedProperties.Empty())
                {
                    continue;
                }

                result.TileSlots.Add(slot);
                result.affectedProperties.Update(slot, affectedProperties);
            }
            return result;
        }
        #endregion
    }
}
