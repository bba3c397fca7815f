/*
 * Finds tile matches on the puzzle board, both those that exist now and those a single swap would
 * create. FindMatchForTileSlot flood-fills outward from a slot through matching runs and 2x2
 * blocks, picks a special tile to create, and lets the board add adjacent tiles.
 * FindPotentialMatchesForTileSlot trial-swaps a slot with each neighbour, runs that search on both
 * sides and swaps back. FindSuggestedTiles and MoveCount apply it to every slot. The three static
 * lists are shared by all instances and reused between calls, so their contents are only valid
 * until the next scan.
 */
using UnityEngine;
using System.Collections.Generic;
using Belsavel.Core;
using System;
using System.Linq;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
    public class MatchFinder : IMatchFinder
    {
        private IPuzzleBoard _board;

        public MatchFinder(IPuzzleBoard board)
        {
            _board = board;
        }

        private static List<IMatchedTiles> _potentialMatches = new List<IMatchedTiles>();
        private static List<IMatchedTiles> _potentialSpecialSwaps = new List<IMatchedTiles>();
        private static List<MatchedTiles> _currentBestMatches = new List<MatchedTiles>();

        public void FindMatchForTileSlot(ITileSlot tileSlot, IMatchedTiles match)
        {
            // A direct cast: a null match stays null and returns below, while a non-null match of
            // another type throws InvalidCastException.
            var safeMatch = (MatchedTiles)match;
            if (safeMatch == null) return;

            // Resetting first lets callers pass the same MatchedTiles to many searches, as
            // FindPotentialMatchesForTileSlot does with matchOne and matchTwo.
            safeMatch.Reset();

            var safeSlot = tileSlot as TileSlot;

            FindPossibleMatchedNeighborForTile(safeSlot, safeMatch);
            ((AppPuzzleBoard)_board).AddAdjacentTilesToMatch(safeMatch);

            // This runs after the flood fill, so the slot is added even when the fill found fewer
            // than three tiles and emptied the list.
            if (safeSlot.HasCollectibleFallingObstacle())
            {
                safeMatch.TileSlots.Add(safeSlot);
            }
        }

        /// <summary>
        /// Flood fill: each slot taken from setToCheck joins the match and has its neighbours
        /// computed, and every slot in a qualifying run or 2x2 block around it is queued unless
        /// already checked, so L and T shapes join into one match.
        /// </summary>
        private void FindPossibleMatchedNeighborForTile(TileSlot tileSlot, MatchedTiles matchedTiles)
        {
            if (matchedTiles == null) return;

            var tile = tileSlot.TileObject;
            if (tile == null) return;

            matchedTiles.TileSlots.Add(tileSlot);
            var setToCheck = new HashSet<TileSlot>();
            var setAlreadyChecked = new HashSet<TileSlot>();
            var slotNeighbors = new MatchSlotNeighbors();
            var specialTileDescriptor = new SpecialTileDescriptor();

            setToCheck.Add(tileSlot);
            while(setToCheck.Count > 0)
            {
                // HashSet order is unspecified; the set of slots reached does not depend on it,
                // but which slot is recorded for a special tile can.
                var tempSlot = setToCheck.ElementAt(0);
                setAlreadyChecked.Add(tempSlot);
                setToCheck.Remove(tempSlot);
                matchedTiles.TileSlots.Add(tempSlot);

                slotNeighbors.Setup(tempSlot, _board as AppPuzzleBoard);
                var temp = slotNeighbors.CenterSlotsForExtendedMatch();
                for(int i = 0; i < temp.Count; i++)
                {
                    var tempNeighbor = temp.ElementAt(i);
                    if(!setAlreadyChecked.Contains(tempNeighbor))
                    {
                        setToCheck.Add(tempNeighbor);
                    }
                }

                // Counts include the center, so 5 means two matching slots on each side. Each
                // check only replaces the recorded special when its type sorts higher in
                // SpecialTileType, so the highest-ordered shape found keeps the first slot where
                // it appeared.
                if((slotNeighbors.VerticalMatches() >= 5 || slotNeighbors.HorizontalMatches() >= 5) && specialTileDescriptor.specialTileType < SpecialTileType.TypeDestroyer)
                {
                    specialTileDescriptor.specialTileType = SpecialTileType.TypeDestroyer;
                    specialTileDescriptor.slot = tempSlot;
                    specialTileDescriptor.tileColor = tempSlot.TileObject.TileColor;
                }
                if(slotNeighbors.Has2x2Match() && specialTileDescriptor.specialTileType < SpecialTileType.Bomb)
                {
                    specialTileDescriptor.specialTileType = SpecialTileType.Bomb;
                    specialTileDescriptor.slot = tempSlot;
                    specialTileDescriptor.tileColor = tempSlot.TileObject.TileColor;
                }
                // At least 3 in both row and column marks the corner or crossing of an L, T or
                // plus shape.
                if(slotNeighbors.VerticalMatches() >= 3 && slotNeighbors.HorizontalMatches() >= 3 && specialTileDescriptor.specialTileType < SpecialTileType.CrossBlaster)
                {
                    specialTileDescriptor.specialTileType = SpecialTileType.CrossBlaster;
                    specialTileDescriptor.slot = tempSlot;
                    specialTileDescriptor.tileColor = tempSlot.TileObject.TileColor;
                }
                if(slotNeighbors.VerticalMatches() >= 4 && specialTileDescriptor.specialTileType < SpecialTileType.RowBlaster)
                {
                    specialTileDescriptor.specialTileType = SpecialTileType.RowBlaster;
                    specialTileDescriptor.slot = tempSlot;
                    specialTileDescriptor.tileColor = tempSlot.TileObject.TileColor;
                }
                if(slotNeighbors.HorizontalMatches() >= 4 && specialTileDescriptor.specialTileType < SpecialTileType.ColumnBlaster)
                {
                    specialTileDescriptor.specialTileType = SpecialTileType.ColumnBlaster;
                    specialTileDescriptor.slot = tempSlot;
                    specialTileDescriptor.tileColor = tempSlot.TileObject.TileColor;
                }
                matchedTiles.specialToCreate = specialTileDescriptor;
            }

            // Fewer than three slots is not a match, so the list is emptied and callers see a
            // count of zero.
            if (matchedTiles.TileSlots.Count < 3)
            {
                matchedTiles.TileSlots.Clear();
            }

        }

        /// <summary>
        /// Returns the move whose match covers the most slots, or null when no move exists. Only a
        /// strictly larger count replaces the kept candidate, so the first move found with the top
        /// count wins, and a regular match of 3 or more beats a special swap's 2 slots.
        /// </summary>
        public MatchedTiles FindSuggestedTiles()
        {
            _currentBestMatches.Clear();
            int bestMatchCount = 0;
            bool onlyCareAboutSwaps = false;

            var enumerator = _board.SlotEnumerator<TileSlot>();
            while(enumerator.MoveNext())
            {
                var tileSlot = enumerator.Current;
                FindPotentialMatchesForTileSlot(tileSlot, onlyCareAboutSwaps, _potentialMatches, _potentialSpecialSwaps);

                // Special swaps are ranked before this slot's regular matches, so at equal size
                // the special swap is kept.
                for (int i = 0; i < _potentialSpecialSwaps.Count; i++)
                {
                    var tempMatch = _potentialSpecialSwaps[i] as MatchedTiles;
                    if (tempMatch.TileSlots.Count > bestMatchCount)
                    {
                        _currentBestMatches.Clear();
                        _currentBestMatches.Add(tempMatch);
                        bestMatchCount = tempMatch.TileSlots.Count;
                    }
                }

                for (int i = 0; i < _potentialMatches.Count; i++)
                {
                    var tempMatch = _potentialMatches[i] as MatchedTiles;
                    if (tempMatch.TileSlots.Count > bestMatchCount)
                    {
                        _currentBestMatches.Clear();
                        _currentBestMatches.Add(tempMatch);
                        bestMatchCount = tempMatch.TileSlots.Count;
                    }
                }
            }

            if (_currentBestMatches.Count > 0)
            {
                int i = UnityEngine.Random.Range(0, _currentBestMatches.Count);
                var temp =  _currentBestMatches.ElementAt(i);
                _currentBestMatches.Clear();
                return temp;
            }

            return null;
        }

        /// <summary>
        /// Both lists are cleared first; each trial swap adds a copy of every match of three or
        /// more it creates on either side, or one entry holding both slots when
        /// SwapSpecialEffectWithSlot reports a special swap.
        /// </summary>
        public void FindPotentialMatchesForTileSlot(
            ITileSlot iTileSlot,
            bool onlyConsiderSwaps,
            List<IMatchedTiles> potentialMatches,
            List<IMatchedTiles> potentialSpecialSwaps
        )
        {
            if (potentialMatches == null) return;
            potentialMatches.Clear();

            if (potentialSpecialSwaps == null) return;
            potentialSpecialSwaps.Clear();

            var tileSlot = (TileSlot)iTileSlot;

            var tile = tileSlot.TileObject;
            if (tile == null) return;

            // Reused for every neighbour, which is why results are copied into freshly fetched
            // objects before the next iteration overwrites them.
            var matchOne = MatchedTiles.Registry.Fetch();
            var matchTwo = MatchedTiles.Registry.Fetch();

            for (int i = 0; i < tileSlot.Neighbors.Count; i++)
            {
                var neighbor = (TileSlot)tileSlot.Neighbors[i];

                //Same Move as test below, but the other way, plus this swap had been run in the testing for neighbors
                if (tileSlot.CompareTo(neighbor) > 0)
                {
                    // Because only one slot of a pair runs the swap, a single-slot count misses
                    // swaps with neighbours that compare lower.
                    continue;
                }

                var neighborTile = neighbor.TileObject;
                if(neighborTile == null)
                {
                    continue;
                }

                if(!_board.IsValidMove(tileSlot, neighbor))
                {
                    continue;
                }

                // The swap is made on the live board so the search sees the layout after the move;
                // every path past this point reaches the swap back at the end of the body.
                tileSlot.SwapTilesWithSlot(neighbor);
                var swapFailed = tileSlot.SwapSpecialEffectWithSlot(neighbor);
                if (swapFailed != SpecialSwapType.None)
                {
                    // Special Swap
                    var tempMatchedTiles = MatchedTiles.Registry.Fetch();

                    tempMatchedTiles.slot1ToSwap = tileSlot;
                    tempMatchedTiles.slot2ToSwap = neighbor;
                    tempMatchedTiles.isSpecialSwap = true;

                    tempMatchedTiles.TileSlots.Add(tileSlot);
                    tempMatchedTiles.TileSlots.Add(neighbor);

                    potentialSpecialSwaps.Add(tempMatchedTiles);

                } else
                {
                    if (onlyConsiderSwaps == false)
                    {
                        FindMatchForTileSlot(tileSlot, matchOne);
                        FindMatchForTileSlot(neighbor, matchTwo);

                        // slot1ToSwap records the slot where the match forms and slot2ToSwap its
                        // swap partner, which is why matchTwo stores them reversed.
                        if (matchOne.TileSlots.Count >= 3)
                        {
                            matchOne.slot1ToSwap = tileSlot;
                            matchOne.slot2ToSwap = neighbor;

                            var tempMatchedTiles = MatchedTiles.Registry.Fetch();
                            tempMatchedTiles.Copy(matchOne);
                            potentialMatches.Add( tempMatchedTiles );
                        }

                        if (matchTwo.TileSlots.Count >= 3)
                        {
                            matchTwo.slot1ToSwap = neighbor;
                            matchTwo.slot2ToSwap = tileSlot;

                            var tempMatchedTiles = MatchedTiles.Registry.Fetch();
                            tempMatchedTiles.Copy(matchTwo);

                            potentialMatches.Add(tempMatchedTiles);
                        }
                    }
                }



                //Swap Back
                tileSlot.SwapTilesWithSlot(neighbor);
                
            }
        }

        /// <summary>
        /// Each matching side and each special swap counts once, so one swap matching on both sides
        /// counts 2.
        /// </summary>
        public int CountPotentialMatchesForTileSlot(ITileSlot slot)
        {
            FindPotentialMatchesForTileSlot(slot, false, _potentialMatches, _potentialSpecialSwaps);
            var count = _potentialMatches.Count + _potentialSpecialSwaps.Count;
            _potentialMatches.Clear();
            _potentialSpecialSwaps.Clear();
            return count;
        }

        /// <summary>
        /// Neighbouring slots that compare unequal are tried from one side only, so no swap is
        /// counted twice; 0 means no swap creates a match or special swap.
        /// </summary>
        public int MoveCount()
        {
            var enumerator = _board.SlotEnumerator<TileSlot>();
            var total = 0;
            while(enumerator.MoveNext())
            {
                var slot = enumerator.Current;
                total += CountPotentialMatchesForTileSlot(slot);
            }

            return total;
        }
    }
}
