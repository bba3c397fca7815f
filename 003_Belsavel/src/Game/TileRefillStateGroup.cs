/*
 * Merges several tile attribute messages into one refill state: the constructor copies refill
 * limits from the first message and sums all fall probabilities, and
 * NextRandomAppTileAttributeMessage picks a message by cumulative probability.
 */
using System.Collections.Generic;

namespace Belsavel.Game
{
    public class TileRefillStateGroup : TileRefillState
    {
        private List<TileAttributeMessage> _tileAttributes;

        public TileRefillStateGroup() {}

        public TileRefillStateGroup(List<TileAttributeMessage> attributeMessages) : base()
        {
            // With an empty list the inherited refill fields are left untouched and probability
            // becomes 0.
            if (attributeMessages.Count > 0)
            {
                TileAttributeMessage tam = attributeMessages[0];
                refillIntervalMin = tam.refillIntervalMin;
                refillIntervalMax = tam.refillIntervalMax;
                numberToSkip = tam.numberToSkip;
                numberOnBoardMin = tam.numberOnBoardMin;
                numberOnBoardMax = tam.numberOnBoardMax;
                numberOnBoardFillMax = tam.numberOnBoardFillMax;
                numberOfMovesSinceLastRefill = refillIntervalMin;
                currentNumberToSkip = 0;
                canRefillThisTurn = false;
                mustRefillThisTurn = false;
            }

            float totalProbability = 0;
            for (int i = 0; i < attributeMessages.Count; i++)
            {
                totalProbability += attributeMessages[i].fallProbability;
            }

            probability = totalProbability;
            _tileAttributes = attributeMessages;
        }

        /// <summary>
        /// The parameter hides the inherited probability field, and the roll is compared against
        /// raw fallProbability sums, not sums divided by the group total.
        /// </summary>
        public override TileAttributeMessage NextRandomAppTileAttributeMessage(double probability)
        {
            if (_tileAttributes.Count == 0)
            {
                return null;
            }

            // This is the fallback when the roll never drops below the running total, for example
            // a roll of 0.9 when the probabilities sum to 0.5.
            TileAttributeMessage tam = _tileAttributes[0];

            float totalProbability = 0;
            for (int i = 0; i < _tileAttributes.Count; i++)
            {
                totalProbability += _tileAttributes[i].fallProbability;
                // With probabilities 0.2 and 0.3, a roll of 0.25 fails at index 0 (running total
                // 0.2) and matches at index 1 (running total 0.5).
                if (probability < totalProbability)
                {
                    tam = _tileAttributes[i];
                    break;
                }
            }

            return tam;
        }
    }
}
