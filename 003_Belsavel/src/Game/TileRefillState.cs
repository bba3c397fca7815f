/*
 * Decides from level data when a tile may or must be spawned while the board refills.
 * UpdateRefillStateAtStartOfTurn sets the per-turn flags from the move counter.
 * UpdateRefillStateAtStartOfCascade refreshes the board count. ShouldTileRefill answers each spawn
 * chance and TriedToCreateTile reports the outcome. ResetAtEndOfTurn advances or zeroes the
 * counter that the next turn reads.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.Puzzle;


namespace Belsavel.Game
{
    public class TileRefillState
    {
        public float probability;
        public int refillIntervalMin;
        public int refillIntervalMax;
        public int numberToSkip;
        public int numberOnBoardMin;
        public int numberOnBoardMax;
        public int numberOnBoardFillMax;
        public int obstacleValue;
        public int numberOfMovesSinceLastRefill;
        public int numberOfTilesToRefill;
        
        private bool _mustRefillThisTurn;
        private bool _canRefillThisTurn;
        private bool _refilledThisTurn;
        private int _cachedNumberOnBoardForCascade;
        private int _currentNumberToSkip;

        public TileRefillState (TileAttributeMessage attributeMessage)
        {
            probability = attributeMessage.fallProbability;
            refillIntervalMin = attributeMessage.refillIntervalMin;
            refillIntervalMax = attributeMessage.refillIntervalMax;
            numberToSkip = attributeMessage.numberToSkip;
            numberOnBoardMin = attributeMessage.numberOnBoardMin;
            numberOnBoardMax = attributeMessage.numberOnBoardMax;
            numberOnBoardFillMax = attributeMessage.numberOnBoardFillMax;

            // Starting at the minimum interval lets a refill be allowed on the first turn.
            numberOfMovesSinceLastRefill = refillIntervalMin;
            _currentNumberToSkip = 0;
            _canRefillThisTurn = false;
            _mustRefillThisTurn = false;
        }

        public enum ShouldRefill
        {
            Yes,
            Maybe,
            No,
        }

        /// <summary>
        /// A count at or above numberOnBoardMax always blocks. Otherwise Yes is given while no tile
        /// has been created this turn and a refill is forced or the count is below
        /// numberOnBoardMin, and Maybe once the skip counter has run out. For example, with min 2,
        /// count 1 and nothing created yet, the answer is Yes; after one success, numberToSkip
        /// failed tries must pass before Maybe again.
        /// </summary>
        public ShouldRefill ShouldTileRefill()
        {
            if (this._cachedNumberOnBoardForCascade >= this.numberOnBoardMax)
            {
                return ShouldRefill.No;
            }
            if (!this._refilledThisTurn)
            {
                if (this._mustRefillThisTurn || this._cachedNumberOnBoardForCascade < this.numberOnBoardMin)
                {
                    return ShouldRefill.Yes;
                }
                
            }
            if (this._currentNumberToSkip <= 0)
            {
                if (this._canRefillThisTurn || this._cachedNumberOnBoardForCascade < this.numberOnBoardMin)
                {
                    return ShouldRefill.Maybe;
                }
            }
            return ShouldRefill.No;
        }

        public void TriedToCreateTile(bool success)
        {
            if (success)
            {
                _cachedNumberOnBoardForCascade += 1;
                _refilledThisTurn = true;
                _currentNumberToSkip = this.numberToSkip;
            } else {
                // Failures can drive the counter below zero; ShouldTileRefill treats any value of
                // 0 or less as exhausted.
                _currentNumberToSkip -= 1;
            }
        }

        public void ResetAtEndOfTurn()
        {
            if(!_refilledThisTurn)
            {
                numberOfMovesSinceLastRefill+=1;
            } else {
                numberOfMovesSinceLastRefill = 0;
            }
        }

        /// <summary>
        /// For example, with intervals 2 and 4, a refill may happen after 2 moves without one and
        /// is forced after 4.
        /// </summary>
        public void UpdateRefillStateAtStartOfTurn(int numberOnBoard)
        {
            _refilledThisTurn = false;
            _canRefillThisTurn = false;
            _mustRefillThisTurn = false;

            _cachedNumberOnBoardForCascade = numberOnBoard;

            if(numberOfMovesSinceLastRefill >= refillIntervalMin)
            {
                _canRefillThisTurn = true;
                if(numberOfMovesSinceLastRefill >= refillIntervalMax)
                {
                    _mustRefillThisTurn = true;
                }
            }
        }

        /// <summary>
        /// Only the board count and skip counter reset per cascade; the turn flags stay, so Yes
        /// stops after the turn's first successful creation.
        /// </summary>
        public void UpdateRefillStateAtStartOfCascade(int numberOnBoard)
        {
            _cachedNumberOnBoardForCascade = numberOnBoard;
            _currentNumberToSkip = 0;
        }
    }
}
