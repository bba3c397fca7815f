/*
 * Turns a cross-blaster-plus-column-blaster swap into one MatchedTiles result centred on
 * levelState.slot2Swapped. It records the origin row and the three columns X - 1 to X + 1 as the
 * affected area. Slots from one row blast and three column blasts are collected into a shared
 * list, and only slots whose affected properties for this swap type are non-empty are kept.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game
{
    public class SpecialSwapCrossBlasterPlusColumnBlaster : ISpecialSwap
    {
        #region ISpecialSwap
        public SpecialSwapType Type()
        {
            return SpecialSwapType.CrossBlasterPlusColumnBlaster;
        }

        public MatchedTiles Apply(AppBoardController boardController)
        {
            TileSlot tile = (TileSlot)boardController.levelState.slot2Swapped;
            
            MatchedTiles result = MatchedTiles.Registry.Fetch();
            result.activatingSpecial = new SpecialTileActivation();
            result.activatingSpecial.origin = tile;

            // Columns are added without a range check, so for X = 0 the recorded columns are -1, 0
            // and 1.
            result.activatingSpecial.affectedColumns.Add(tile.X - 1);
            result.activatingSpecial.affectedColumns.Add(tile.X);
            result.activatingSpecial.affectedColumns.Add(tile.X + 1);
            result.activatingSpecial.affectedRows.Add(tile.Y);
            result.activatingSpecial.specialTileType = SpecialTileType.CrossBlaster;
            // Must precede the blast calls, which are given RemovalDelay.
            result.SetRemovalDelay(tile, null);

            List<Belsavel.Puzzle.ITileSlot> slots = new List<Belsavel.Puzzle.ITileSlot>();

            boardController.AddRowSlotAnimationsForBlaster(tile.X, tile.Y, slots, false, 
                result.RemovalDelay, true, true);
            // The centre column passes false for its last two flags, while the row and the side
            // columns pass true.
            boardController.AddColumnSlotAnimationsForBlaster(tile.X, tile.Y, slots, false,
                result.RemovalDelay, false, false);
            boardController.AddColumnSlotAnimationsForBlaster(tile.X - 1, tile.Y, slots, false, 
                result.RemovalDelay, true, true);
            boardController.AddColumnSlotAnimationsForBlaster(tile.X + 1, tile.Y, slots, false,
                result.RemovalDelay, true, true);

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
