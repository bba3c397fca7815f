/*
 * Scores a candidate move by the trapped slots it clears. For each occupied slot in a match, every
 * slot property of the Trapped type adds destroyOneTrappedWeight, and the sum is scaled by
 * multiplierWeight.
 */
using UnityEngine;
using System;
using Belsavel.Puzzle;
using Belsavel.Core;
using Belsavel.AutoPlay;

namespace Belsavel.Game {
    [Serializable]
    public class DestroyTrappedRule : IAutoPlayBotRule {
        [Tooltip("Overall multiplier for final score")]
        public float multiplierWeight = 1;
        [Tooltip("Weight per trapped destroyed")]
        public float destroyOneTrappedWeight = 1;

        #region IAutoPlayBotRule implementation

        public float GetScoreForMatch (ITileSlot[] tileSlots, IMatchedTiles[] matchedTiles, IPuzzleBoard board, IPuzzleGame game) {
            float score = 0;

            // go through all the matches
            for (int i = 0; i < matchedTiles.Length; i++) {
                MatchedTiles match = (MatchedTiles)matchedTiles[i];
                foreach (TileSlot slot in match.TileSlots) {
                    // A trapped slot with no tile is skipped and adds nothing.
                    if (!slot.HasTile()) {
                        continue;
                    }
                    // Properties come from the values of the slot's properties dictionary, and
                    // each entry whose type is Trapped adds one weight.
                    foreach (TileSlotProperty tileSlotProperty in slot.properties.Values) {
                        if (tileSlotProperty.PropertyType == TileSlotPropertyType.Trapped) {
                            score += destroyOneTrappedWeight;
                        }
                    }
                }

            }

            return score *= multiplierWeight;
        }

        #endregion
    }
}
