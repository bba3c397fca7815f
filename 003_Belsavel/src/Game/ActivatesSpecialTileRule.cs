/*
 * Scores a candidate move for the auto-play bot by adding a configurable weight for each existing
 * special tile that sits in a matched slot, then scaling the sum by multiplierWeight. Only the
 * matched tiles are read; the slot list, board and game arguments go unused. All weights are
 * public serialized floats defaulting to 1.
 */
using UnityEngine;
using System;
using Belsavel.Core;
using Belsavel.Puzzle;
using Belsavel.AutoPlay;

namespace Belsavel.Game {
    [Serializable]
    public class ActivatesSpecialTileRule : IAutoPlayBotRule {
        [Tooltip("Overall multiplier for final score")]
        public float multiplierWeight = 1;
        [Tooltip("Weight for a match with a column blaster")]
        public float columnBlasterWeight = 1;
        [Tooltip("Weight for a match with a row blaster")]
        public float rowBlasterWeight = 1;
        [Tooltip("Weight for a match with a bomb")]
        public float bombWeight = 1;
        [Tooltip("Weight for a match with a cross blaster")]
        public float crossBlasterWeight = 1;

        #region IAutoPlayBotRule implementation

        public float GetScoreForMatch (ITileSlot[] tileSlots, IMatchedTiles[] matchedTiles, IPuzzleBoard board, IPuzzleGame game) {
            float score = 0;
            // go through all the matches and if any are special tiles
            for (int i = 0; i < matchedTiles.Length; i++) {
                // Casts to the concrete MatchedTiles to reach its TileSlots, so each entry must be
                // that type or the cast throws.
                MatchedTiles match = (MatchedTiles)matchedTiles[i];
                // NOTE: We only care about the special TILE, not the one that would be created. Look at CreateSpecialTileRule for that
                foreach (TileSlot slot in match.TileSlots) {
                    // Empty slots carry no tile to inspect and add nothing.
                    if (!slot.HasTile()) {
                        continue;
                    }
                    if (slot.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Special) {
                        var specialProperty = (TilePrimaryPropertySpecial)slot.TileObject.PrimaryProperty;
                        // Each special tile adds its own weight once, and types outside these four
                        // fall to default and add 0. For example, a bomb with bombWeight 2 and a
                        // row blaster with rowBlasterWeight 1 give 3.
                        switch (specialProperty.specialTile.Type) {
                        case SpecialTileType.ColumnBlaster:
                            score += columnBlasterWeight;
                            break;
                        case SpecialTileType.RowBlaster:
                            score += rowBlasterWeight;
                            break;
                        case SpecialTileType.Bomb:
                            score += bombWeight;
                            break;
                        case SpecialTileType.CrossBlaster:
                            score += crossBlasterWeight;
                            break;
                        default:
                            break;
                        }
                    }
                }
            }
            // The sum is scaled last, so with multiplierWeight 3 the example above returns 9. A
            // move with no special tiles returns 0 whatever the multiplier.
            return score *= multiplierWeight;
        }

        #endregion
    }
}
