/*
 * Scores a candidate move by the special tiles its matches would create. Each match whose
 * specialToCreate is set adds the weight for that special type, and the total is scaled by
 * multiplierWeight. Only the matches are read.
 */
using UnityEngine;
using System;
using Belsavel.Core;
using Belsavel.Puzzle;
using Belsavel.AutoPlay;

namespace Belsavel.Game {
    [Serializable]
    public class CreatesSpecialTileRule : IAutoPlayBotRule {
        [Tooltip("Overall multiplier for final score")]
        public float multiplierWeight = 1;
        [Tooltip("Weight for creating a column blaster")]
        public float columnBlasterWeight = 1;
        [Tooltip("Weight for creating a row blaster")]
        public float rowBlasterWeight = 1;
        [Tooltip("Weight for creating a bomb")]
        public float bombWeight = 1;
        [Tooltip("Weight for creating a cross blaster")]
        public float crossBlasterWeight = 1;
        [Tooltip("Weight for creating a type destryoer")]
        public float typeDestroyerWeight = 1;

        #region IAutoPlayBotRule implementation

        public float GetScoreForMatch (ITileSlot[] tileSlots, IMatchedTiles[] matchedTiles, IPuzzleBoard board, IPuzzleGame game) {
            float score = 0;
            // go through all the matches and if any create a special tile
            for (int i = 0; i < matchedTiles.Length; i++) {
                MatchedTiles match = (MatchedTiles)matchedTiles[i];
                // Only do this if the match creates a special
                if (match.specialToCreate == null) {
                    continue;
                }
                // Each creating match adds one weight. For example, a bomb with bombWeight 2 plus
                // a type destroyer with typeDestroyerWeight 0.5 sum to 2.5 before scaling;
                // unlisted types add nothing.
                switch (match.specialToCreate.specialTileType) {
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
                case SpecialTileType.TypeDestroyer:
                    score += typeDestroyerWeight;
                    break;
                default:
                    break;
                }
            }
            // Scaling after the loop means multiplierWeight 0 silences the rule entirely.
            return score *= multiplierWeight;
        }

        #endregion
    }
}
