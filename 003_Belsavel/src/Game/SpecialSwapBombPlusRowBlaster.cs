/*
 * Turns a bomb-plus-row-blaster swap into one MatchedTiles result centred on
 * levelState.slot2Swapped, mirroring the column variant on the other axis. The affected area is up
 * to three rows around the origin, across every column of the board. Three row blasts at X =
 * tile.X supply the candidate slots, which are then filtered by
 * PropertiesAffectedBySpecialSwapType.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game
{
    public class SpecialSwapBombPlusRowBlaster : ISpecialSwap
    {
        #region ISpecialSwap
        public SpecialSwapType Type()
        {
            return SpecialSwapType.BombPlusRowBlaster;
        }

        public MatchedTiles Apply(AppBoardController boardController)
        {
            TileSlot tile = (TileSlot)boardController.levelState.slot2Swapped;
            AppPuzzleBoard board = boardController.BoardAsType< AppPuzzleBoard >();

            MatchedTiles result = MatchedTiles.Registry.Fetch();
            result.activatingSpecial = new SpecialTileActivation();
            result.activatingSpecial.origin = tile;

            // Rows Y-1 to Y+1 are tested, and a row is recorded only when RowIsInteractable
            // returns true for it.
            for (int subIndex = -1; subIndex <= 1; subIndex++)
            {
                if (board.RowIsInteractable(tile.Y + subIndex))
                {
                    result.activatingSpecial.affectedRows.Add(tile.Y + subIndex);
                }
            }

            // Every column from 0 to Width - 1 is recorded, so a board 9 wide yields columns 0
            // through 8.
            for (int subIndex = 0; subIndex < boardController.Board.Width; subIndex++)
            {
                result.activatingSpecial.affectedColumns.Add(subIndex);
            }

            result.activatingSpecial.specialSwapType = Type();
            // Set before the blasts below, which receive RemovalDelay.
            result.SetRemovalDelay(tile, null);
            List<Belsavel.Puzzle.ITileSlot> slots = new List<Belsavel.Puzzle.ITileSlot>();
            // Unlike the affectedRows loop above, these calls are made for all three rows whether
            // or not RowIsInteractable accepts them.
            for (int subIndex = -1; subIndex <= 1; subIndex++)
            {
                boardController.AddRowSlotAnimationsForBlaster(tile.X, tile.Y + subIndex, slots, false, result.RemovalDelay, true, true);
            }

            foreach (TileSlot slot in slots)
            {
                AffectedProperties affectedProperties = slot.PropertiesAffectedBySpecialSwapType(Type());
                if (!affectedProperties.Empty())
                {
                    result.TileSlots.Add(slot);
                    result.affectedProperties.Update(slot, affectedProperties);
                }
            }

            return result;
        }
        #endregion
    }
}
