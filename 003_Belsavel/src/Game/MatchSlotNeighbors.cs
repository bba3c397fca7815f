/*
 * For one center slot, records which slots within two steps along its row and column, and on the
 * four diagonals, hold a tile that can match the center's tile in an interactable row. Setup fills
 * the fields and the count and set methods read them; MatchFinder reuses one instance per flood
 * fill, calling Setup for each slot. An outer slot is only looked up when the inner one matched,
 * and a diagonal only when both orthogonal neighbours matched, so the fields always describe
 * contiguous runs.
 */
using System.Collections.Generic;

namespace Belsavel.Game
{
    public class MatchSlotNeighbors
    {
        public TileSlot center = null;
        public TileSlot neighborUpUp = null;
        public TileSlot neighborUpLeft = null;
        public TileSlot neighborUp = null;
        public TileSlot neighborUpRight = null;
        public TileSlot neighborLeftLeft = null;
        public TileSlot neighborLeft = null;
        public TileSlot neighborRight = null;
        public TileSlot neighborRightRight = null;
        public TileSlot neighborDownLeft = null;
        public TileSlot neighborDown = null;
        public TileSlot neighborDownRight = null;
        public TileSlot neighborDownDown = null;

        /// <summary>
        /// Set by Setup and read by MatchingSlotWithOffset, so Setup must run before any lookup.
        /// </summary>
        AppPuzzleBoard _board;

        public void Clear()
        {
            center = null;
            neighborLeft = null;
            neighborLeftLeft = null;
            neighborRight = null;
            neighborRightRight = null;
            neighborUp = null;
            neighborUpUp = null;
            neighborDown = null;
            neighborDownDown = null;
            neighborUpLeft = null;
            neighborUpRight = null;
            neighborDownLeft = null;
            neighborDownRight = null;
        }

        /// <summary>
        /// Clear runs first because the instance is reused; without it, fields from the previous
        /// center would remain. An empty center returns with every neighbour null, giving counts of
        /// 1 and no 2x2 match.
        /// </summary>
        public void Setup(TileSlot centerSlot, AppPuzzleBoard board)
        {
            Clear();
            center = centerSlot;
            _board = board;

            var tile = this.center.TileObject;
            if (tile == null)
                return;

            neighborLeft = MatchingSlotWithOffset(-1, 0);
            neighborRight = MatchingSlotWithOffset(1, 0);
            // Up uses Y-1 and Down uses Y+1.
            neighborUp = MatchingSlotWithOffset(0, -1);
            neighborDown = MatchingSlotWithOffset(0, 1);

            if (neighborLeft != null)
                neighborLeftLeft = MatchingSlotWithOffset(-2, 0);
            if (neighborRight != null)
                neighborRightRight = MatchingSlotWithOffset(2, 0);
            if (neighborUp != null)
                neighborUpUp = MatchingSlotWithOffset(0, -2);
            if (neighborDown != null)
                neighborDownDown = MatchingSlotWithOffset(0, 2);

            if (neighborLeft != null && neighborUp != null)
                neighborUpLeft = MatchingSlotWithOffset(-1, -1);
            if (neighborRight != null && neighborUp != null)
                neighborUpRight = MatchingSlotWithOffset(1, -1);
            if (neighborLeft != null && neighborDown != null)
                neighborDownLeft = MatchingSlotWithOffset(-1, 1);
            if (neighborRight != null && neighborDown != null)
                neighborDownRight = MatchingSlotWithOffset(1, 1);

        }

        public bool Has2x2Match()
        {
            return this.SlotsIn2x2Match().Count > 0;
        }

        /// <summary>
        /// Length of the vertical run through the center, center included, from 1 to 5; for
        /// example, matching Up and Down with no UpUp or DownDown gives 2 + 1 = 3.
        /// </summary>
        public int VerticalMatches()
        {
            return this.SlotsInVerticalMatch().Count + 1;
        }

        public int HorizontalMatches()
        {
            return this.SlotsInHorizontalMatch().Count + 1;
        }

        /// <summary>
        /// Row and column runs are only added when they reach 3 with the center, while 2x2 members
        /// are always added, so a center with just one matching left neighbour adds nothing.
        /// </summary>
        public HashSet<TileSlot> CenterSlotsForExtendedMatch()
        {
            var ret = new HashSet<TileSlot>();
            if (this.HorizontalMatches() >= 3)
            {
                ret.UnionWith(SlotsInHorizontalMatch());
            }
            if (this.VerticalMatches() >= 3)
            {
                ret.UnionWith(SlotsInVerticalMatch());
            }
            ret.UnionWith(SlotsIn2x2Match());
            return ret;
        }



        /// <summary>
        /// Returns the slot at the offset only if it has a tile that can match the center's tile
        /// and its row is interactable; otherwise null, which also stops the outer and diagonal
        /// lookups in Setup.
        /// </summary>
        TileSlot MatchingSlotWithOffset(int x, int y)
        {
            var result = _board.SlotAtPosition<TileSlot>(this.center.X + x, this.center.Y + y);
            if (result != null && result.TileObject != null && result.TileObject.CanMatchWith(this.center.TileObject))
            {
                if (_board.RowIsInteractable(result.Y))
                    return result;
                else
                    return null;
            }
            return null;
        }

        /// <summary>
        /// Checks the four 2x2 squares that have the center as a corner; a slot shared by two
        /// squares, such as neighborDown, appears once because the result is a set.
        /// </summary>
        HashSet<TileSlot> SlotsIn2x2Match()
        {
            var result = new HashSet<TileSlot>();
            if (neighborLeft != null && neighborDownLeft != null && neighborDown != null)
            {
                result.Add(neighborLeft);
                result.Add(neighborDownLeft);
                result.Add(neighborDown);
            }
            if (neighborRight != null && neighborDownRight != null && neighborDown != null)
            {
                result.Add(neighborRight);
                result.Add(neighborDownRight);
                result.Add(neighborDown);
            }
            if (neighborLeft != null && neighborUpLeft != null && neighborUp != null)
            {
                result.Add(neighborLeft);
                result.Add(neighborUpLeft);
                result.Add(neighborUp);
            }
            if (neighborRight != null && neighborUpRight != null && neighborUp != null)
            {
                result.Add(neighborRight);
                result.Add(neighborUpRight);
                result.Add(neighborUp);
            }
            return result;
        }

        HashSet<TileSlot> SlotsInHorizontalMatch()
        {
            var result = new HashSet<TileSlot>();
            if (neighborLeftLeft != null)
                result.Add(neighborLeftLeft);
            if (neighborLeft != null)
                result.Add(neighborLeft);
            if (neighborRight != null)
                result.Add(neighborRight);
            if (neighborRightRight != null)
                result.Add(neighborRightRight);

            return result;
        }

        HashSet<TileSlot> SlotsInVerticalMatch()
        {
            var result = new HashSet<TileSlot>();
            if (neighborUpUp != null)
                result.Add(neighborUpUp);
            if (neighborUp != null)
                result.Add(neighborUp);
            if (neighborDown != null)
                result.Add(neighborDown);
            if (neighborDownDown != null)
                result.Add(neighborDownDown);

            return result;
        }
    }
}
