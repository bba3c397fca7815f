/*
 * Scores a candidate move by how it deals with breakable obstacles. Each breakable tile inside or
 * adjacent to a match adds destroyOneBreakableWeight. When none is hit while an incomplete
 * breakable recipe is on the HUD, a bonus grows as a matched slot's row nears a breakable in a
 * neighbouring column. The HUD recipes and occupied board slots are scanned first, then the
 * matches, and the result is scaled by multiplierWeight.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Puzzle;
using Belsavel.AutoPlay;

namespace Belsavel.Game {
    [Serializable]
    public class DestroyBreakableRule : IAutoPlayBotRule {
        [Tooltip("Overall multiplier for final score")]
        public float multiplierWeight = 1;
        [Tooltip("Weight per breakable destroyed")]
        public float destroyOneBreakableWeight = 1;
        [Tooltip("Weight for a match being close to a breakable")]
        public float distanceToBreakableWeight = 1;

        #region IAutoPlayBotRule implementation

        public float GetScoreForMatch (ITileSlot[] tileSlots, IMatchedTiles[] matchedTiles, IPuzzleBoard board, IPuzzleGame game) {
            float score = 0;
            // Shared across all matches: once any match hits a breakable, later matches skip the
            // distance search and the distance bonus is dropped.
            bool destroysOneBreakable = false;
            List<TileSlot> breakables = new List<TileSlot>();
            // int.MaxValue means no breakable in range was found, and it is checked before
            // dividing.
            int distanceFromMatchToClosestBreakable = int.MaxValue;
            bool hasActiveBreakableRecipe = false;

            // Check to see if we have breakable type recipes
            WinConditionRecipe winCondition = ((AppPuzzleGame)game).WinCondition;
            List<Recipe> recipesInHud = winCondition.RecipesInHud();
            // Only an incomplete recipe of the breakable obstacle type turns on the distance
            // search, and the first such recipe ends the scan.
            for (int i = 0; i < recipesInHud.Count; i++) {
                if (!recipesInHud[i].IsComplete() && recipesInHud[i].recipeType == Recipe.RecipeType.RecipeTypeTileObstacleBreakable) {
                    hasActiveBreakableRecipe = true;
                    break;
                }
            }
            // Go through all the board slots and find breakables
            var enumerator = board.SlotWithTileEnumerator<TileSlot>();
            while (enumerator.MoveNext()) {
                if (enumerator.Current.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Breakable) {
                    breakables.Add(enumerator.Current);
                }
            }
            // go through all the matches
            for (int i = 0; i < matchedTiles.Length; i++) {
                MatchedTiles match = (MatchedTiles)matchedTiles[i];
                // Check the slots in the match for breakables
                foreach (TileSlot slot in match.adjacentMatchSlots) {
                    if (!slot.HasTile()) {
                        continue;
                    }
                    if (slot.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Breakable) {
                        destroysOneBreakable = true;
                        score += destroyOneBreakableWeight;
                    }
                }
                foreach (TileSlot slot in match.TileSlots) {
                    if (!slot.HasTile()) {
                        continue;
                    }
                    if (slot.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Breakable) {
                        destroysOneBreakable = true;
                        score += destroyOneBreakableWeight;
                    }
                }
                // if we don't get a break from this match we want it to get closer to breakables because most breakable recipes are one per bar
                if (!destroysOneBreakable && hasActiveBreakableRecipe) {
                    foreach (TileSlot slot in match.TileSlots) {
                        if (distanceFromMatchToClosestBreakable == 0) {
                            break;
                        }
                        if (!slot.HasTile()) {
                            continue;
                        }
                        for (int j = 0; j < breakables.Count; j++) {
                            TileSlot breakable = breakables[j];
                            // don't care about breakables that aren't in the same column
                            if (slot.X < breakable.X - 1 || slot.X > breakable.X + 1) {
                                continue;
                            }
                            // breakable is higher up in the board than us!
                            if (slot.Y >= breakable.Y) {
                                distanceFromMatchToClosestBreakable = 0;
                                break;
                            }
                            // Otherwise the gap is the Y difference, and the smallest one seen is
                            // kept; a slot at Y 4 and a breakable at Y 7 give 3.
                            int breakableDistance = breakable.Y - slot.Y;
                            if (breakableDistance < distanceFromMatchToClosestBreakable) {
                                distanceFromMatchToClosestBreakable = breakableDistance;
                            }
                        }
                    }
                }
            }
            // Add the distance score if it's applicableW
            if (!destroysOneBreakable && distanceFromMatchToClosestBreakable != int.MaxValue) {
                // Distance 0 earns the full weight and larger distances divide it, so the gap of 3
                // above adds distanceToBreakableWeight / 3.
                score += distanceFromMatchToClosestBreakable == 0 ? distanceToBreakableWeight : distanceToBreakableWeight / (float)distanceFromMatchToClosestBreakable;
            }

            return score *= multiplierWeight;
        }

        #endregion
    }
}
