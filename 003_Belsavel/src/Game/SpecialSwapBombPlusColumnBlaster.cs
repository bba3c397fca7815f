/*
 * Turns a bomb-plus-column-blaster swap into one MatchedTiles result centred on
 * levelState.slot2Swapped. The affected area is the origin column and its two neighbours, across
 * every row from topVisibleRow up to FirstNonInteractableRow. The board controller then collects
 * the slots hit by three column blasts, and only slots with non-empty affected properties for this
 * swap type are kept.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game
{
    public class SpecialSwapBombPlusColumnBlaster : ISpecialSwap
    {
        #region ISpecialSwap
        public SpecialSwapType Type()
        {
            return SpecialSwapType.BombPlusColumnBlaster;
        }

        public MatchedTiles Apply(AppBoardController boardController)
        {
            TileSlot tile = (TileSlot)boardController.levelState.slot2Swapped;

            MatchedTiles result = MatchedTiles.Registry.Fetch();
            result.activatingSpecial = new SpecialTileActivation();
            result.activatingSpecial.origin = tile;

            // With X = 4 this records columns 3, 4 and 5; with X = 0 it records -1, 0 and 1.
            for (int subIndex = -1; subIndex <= 1; subIndex++)
            {
                result.activatingSpecial.affectedColumns.Add(tile.X + subIndex);
            }

            AppPuzzleBoard board = boardController.BoardAsType<AppPuzzleBoard>();
            for (int subIndex = board.topVisibleRow; subIndex < board.FirstNonInteractableRow; subIndex++)
            {
                result.activatingSpecial.affectedRows.Add(subIndex);
            }

            result.activatingSpecial.specialSwapType = Type();
            // Set before the animation calls because each of them is passed RemovalDelay.
            result.SetRemovalDelay(tile, null);
            List<Belsavel.Puzzle.ITileSlot> slots = new List<Belsavel.Puzzle.ITileSlot>();

            for (int subIndex = -1; subIndex <= 1; subIndex++)
            {
                boardController.AddColumnSlotAnimationsForBlaster(tile.X + subIndex, tile.Y, slots, false, result.RemovalDelay, true, true);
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
