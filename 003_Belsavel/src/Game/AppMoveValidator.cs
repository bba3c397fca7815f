using UnityEngine;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
    /// <summary>
    /// Every check must pass, and the first failure returns false without looking at the rest.
    /// </summary>
    public class AppMoveValidator : IMoveValidator
    {
        public AppMoveValidator()
        {
        }

        public bool IsValidMove(IPuzzleBoard board, params ITileSlot[]tileSlots)
        {
            // 1. make sure we have TileSlots.
            if(tileSlots == null)
            {
                return false;
            }

            // 2. make sure we have two TileSlots to swap.
            if(tileSlots.Length != 2)
            {
                return false;
            }

            // 3. get the two TileSlots
            TileSlot tileSlot1 = tileSlots[0] as TileSlot;
            // A slot of any other ITileSlot type becomes null here, so only TileSlot instances can
            // ever pass.
            TileSlot tileSlot2 = tileSlots[1] as TileSlot;

            // 4. make sure the two TileSlots are different.
            if(tileSlot1 == tileSlot2)
            {
                // Two null entries also compare equal and are rejected here, ahead of the separate
                // null checks.
                return false;
            }

            // make sure they're not null!
            if(tileSlot1 == null)
            {
                return false;
            }
            if(tileSlot2 == null)
            {
                return false;
            }
            // 5. TileSlots can't be empty.
            if(tileSlot1.TileObject == null)
            {
                return false;
            }
            if(tileSlot2.TileObject == null)
            {
                return false;
            }

            // 6. make sure the two TileSlots are adjacent.
            if(TileSlot.AreAdjacent(tileSlot1.X, tileSlot1.Y, tileSlot2.X, tileSlot2.Y) == false)
            {
                return false;
            }

            // 7. Make sure they can be swapped.
            if(tileSlot1.CanBeSwapped(tileSlot2.TileObject) == false)
            {
                return false;
            }
            // The swap must be allowed in both directions; either slot refusing the other's tile
            // rejects the move.
            if(tileSlot2.CanBeSwapped(tileSlot1.TileObject) == false)
            {
                return false;
            }

            return true;
        }
    }
}
