/*
 * Turns a cross-blaster-plus-row-blaster swap into one MatchedTiles result centred on
 * levelState.slot2Swapped, the transpose of the column variant. It records the origin column and
 * rows Y - 1 to Y + 1. Slots from three row blasts and one column blast are gathered in a shared
 * list, and only slots reporting non-empty affected properties for this swap type are kept.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game
{
    public class SpecialSwapCrossBlasterPlusRowBlaster : ISpecialSwap
    {
        #region ISpecialSwap
        public SpecialSwapType Type()
        {
            return SpecialSwapType.CrossBlasterPlusRowBlaster;
        }

        public MatchedTiles Apply(AppBoardController boardController)
        {
            TileSlot tile = (TileSlot)boardController.levelState.slot2Swapped;

            MatchedTiles result = MatchedTiles.Registry.Fetch();
            result.activatingSpecial = new SpecialTileActivation();
            result.activatingSpecial.origin = tile;

            result.activatingSpecial.affectedColumns.Add(tile.X);
            // Rows are added without a range check, so an origin at Y = 0 records -1, 0 and 1.
            result.activatingSpecial.affectedRows.Add(tile.Y - 1);
            result.activatingSpecial.affectedRows.Add(tile.Y);
            result.activatingSpecial.affectedRows.Add(tile.Y + 1);
            result.activatingSpecial.specialTileType = SpecialTileType.CrossBlaster;
            // Set first because every blast below reads RemovalDelay.
            result.SetRemovalDelay(tile, null);

            List<Belsavel.Puzzle.ITileSlot> slots = new List<Belsavel.Puzzle.ITileSlot>();
            boardController.AddRowSlotAnimationsForBlaster(tile.X, tile.Y, slots, false, result.RemovalDelay, true, true);
            boardController.AddRowSlotAnimationsForBlaster(tile.X, tile.Y - 1, slots, false, result.RemovalDelay, true, true);
            boardController.AddRowSlotAnimationsForBlaster(tile.X, tile.Y + 1, slots, false, result.RemovalDelay, true, true);
            // The column blast alone passes false for its last two flags; the three row blasts
            // pass true.
            boardController.AddColumnSlotAnimationsForBlaster(tile.X, tile.Y, slots, false, result.RemovalDelay, false, false);

            foreach (TileSlot slot in slots)
            {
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
