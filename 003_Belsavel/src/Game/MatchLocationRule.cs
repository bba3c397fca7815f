/*
 * Scores a candidate move by the largest Y among the occupied slots it involves, multiplied by
 * lowerPositionWeight and then multiplierWeight. The matches, board and game are not read.
 */
using UnityEngine;
using System;
using Belsavel.Core;
using Belsavel.Puzzle;
using Belsavel.AutoPlay;

namespace Belsavel.Game {
    [Serializable]
    public class MatchLocationRule : IAutoPlayBotRule {
        [Tooltip("Overall multiplier for final score")]
        public float multiplierWeight = 1;
        [Tooltip("Weight for being lower on the board")]
        public float lowerPositionWeight = 1;

        #region IAutoPlayBotRule implementation

        public float GetScoreForMatch (ITileSlot[] tileSlots, IMatchedTiles[] matchedTiles, IPuzzleBoard board, IPuzzleGame game) {
            float score = 0;
            // Because this starts at 0, no occupied slot, or only slots at Y 0, scores 0. Occupied
            // slots at Y 2 and 5 with weight 0.5 give 2.5.
            int highestRowValue = 0;
            for (int i = 0; i < tileSlots.Length; i++) {
                TileSlot slot = (TileSlot)tileSlots[i];
                if (!slot.HasTile()) {
                    continue;
                }
                highestRowValue = Math.Max(highestRowValue, slot.Y);
            }
            score += (highestRowValue * lowerPositionWeight);
            return score *= multiplierWeight;
        }

        #endregion
    }
}
