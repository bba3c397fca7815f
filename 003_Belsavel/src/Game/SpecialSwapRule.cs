/*
 * Scores a candidate swap for the autoplay bot by the kind of special combination the two swapped
 * slots make. It picks the matching inspector weight and scales it by multiplierWeight. A
 * combination type without a case scores 0. For example, TwoBombs with twoBombsWeight 2 and
 * multiplierWeight 0.5 gives 1.0.
 */
using Belsavel.Game;
using Belsavel.AutoPlay;
using Belsavel.Core;
using System;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
	/// <summary>
	/// - Swapping two line blasters gives a bonus score, weighted by this value.
	/// </summary>
    [Serializable]
    public class SpecialSwapRule : IAutoPlayBotRule
    {
        /// <summary>
        /// Scales whichever weight was picked, so 0 makes every swap score 0 and a negative value
        /// flips the sign.
        /// </summary>
        [UnityEngine.Tooltip("Overall multiplier for final score")]
        public float multiplierWeight = 1.0f;
        /// <summary>
        /// All weights default to 1.0, so with default settings every listed combination scores
        /// exactly multiplierWeight.
        /// </summary>
        [UnityEngine.Tooltip("Weight for swapping two line blasters")]
        public float twoLineBlastersWeight = 1.0f;
		[UnityEngine.Tooltip("Weight for swapping a bomb and a row blaster")]
		public float bombPlusRowBlasterWeight = 1.0f;
		[UnityEngine.Tooltip("Weight for swapping a bomb and a column blaster")]
        public float bombPlusColumnBlasterWeight = 1.0f;
		[UnityEngine.Tooltip("Weight for swapping two bombs")]
        public float twoBombsWeight = 1.0f;
		[UnityEngine.Tooltip("Weight for swapping a cross blaster and row blaster")]
        public float crossBlasterPlusRowBlasterWeight = 1.0f;
		[UnityEngine.Tooltip("Weight for swapping a cross blaster and a column blaster")]
        public float crossBlasterPlusColumnBlasterWeight = 1.0f;
		[UnityEngine.Tooltip("Weight for swapping a cross blaster and a bomb")]
        public float crossBlasterPlusBombWeight = 1.0f;
		[UnityEngine.Tooltip("Weight for swapping two cross blasters")]
        public float twoCrossBlastersWeight = 1.0f;
		[UnityEngine.Tooltip("Weight for swapping a type destroyer")]
        public float typeDestroyerWeight = 1.0f;
		[UnityEngine.Tooltip("Weight for swapping a type destroyer and a line blaster")]
        public float typeDestroyerPlusLineBlasterWeight = 1.0f;
		[UnityEngine.Tooltip("Weight for swapping a type destroyer and a bomb")]
        public float typeDestroyerPlusBombWeight = 1.0f;
		[UnityEngine.Tooltip("Weight for swapping a type destoyer and a cross blaster")]
        public float typeDestroyerPlusCrossBlasterWeight = 1.0f;
		[UnityEngine.Tooltip("Weight for swapping two type destroyers")]
        public float twoTypeDestroyersWeight = 1.0f;

        /// <summary>
        /// Only tileSlots[0] and tileSlots[1] decide the score; the array needs at least two
        /// entries and both must be TileSlot, or the casts fail.
        /// </summary>
        public float GetScoreForMatch(ITileSlot[] tileSlots, IMatchedTiles[] matchedTiles, IPuzzleBoard board, IPuzzleGame game)
        {
			float score = 0.0f;
			TileSlot firstSlot = (TileSlot) tileSlots[0];
			TileSlot secondSlot = (TileSlot) tileSlots[1];
			// The combination is asked of the first slot with the second as argument.
			SpecialSwapType swapType = firstSlot.SwapSpecialEffectWithSlot(secondSlot);
			// Each call matches at most one case, so weights never add together and the result is
			// a single weight, or 0, times the multiplier.
			switch (swapType)
			{
				case SpecialSwapType.TwoLineBlasters:
					score += twoLineBlastersWeight;
					break;
				case SpecialSwapType.BombPlusRowBlaster:
					score += bombPlusRowBlasterWeight;
					break;
				case SpecialSwapType.BombPlusColumnBlaster:
					score += bombPlusColumnBlasterWeight;
					break;
				case SpecialSwapType.TwoBombs:
					score += twoBombsWeight;
					break;
				case SpecialSwapType.CrossBlasterPlusRowBlaster:
					score += crossBlasterPlusRowBlasterWeight;
					break;
				case SpecialSwapType.CrossBlasterPlusColumnBlaster:
					score += crossBlasterPlusColumnBlasterWeight;
					break;
				case SpecialSwapType.CrossBlasterPlusBomb:
					score += crossBlasterPlusBombWeight;
					break;
				case SpecialSwapType.TwoCrossBlasters:
					score += twoCrossBlastersWeight;
					break;
				case SpecialSwapType.TypeDestroyer:
					score += typeDestroyerWeight;
					break;
				case SpecialSwapType.TypeDestroyerPlusLineBlaster:
					score += typeDestroyerPlusLineBlasterWeight;
					break;
				case SpecialSwapType.TypeDestroyerPlusBomb:
					score += typeDestroyerPlusBombWeight;
					break;
				case SpecialSwapType.TypeDestroyerPlusCrossBlaster:
					score += typeDestroyerPlusCrossBlasterWeight;
					break;
				case SpecialSwapType.TwoTypeDestroyers:
					score += twoTypeDestroyersWeight;
					break;
			}
			return score * multiplierWeight;
        }
    }
}
