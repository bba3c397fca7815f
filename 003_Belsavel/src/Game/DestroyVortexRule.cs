using UnityEngine;
using System;
using Belsavel.Core;
using Belsavel.Puzzle;
using Belsavel.AutoPlay;
using System.Collections.Generic;

namespace Belsavel.Game {
    [Serializable]
    public class DestroyVortexRule : IAutoPlayBotRule {
        [Tooltip("Overall multiplier for final score")]
        public float multiplierWeight = 1;
        [Tooltip("Weight for damaging (not destroying) a vortex when matching a current recipe")]
        public float damageOneVortexMatchingRecipeWeight = 1;
        [Tooltip("Weight per vortex destroyed when matching a current recipe")]
        public float destroyOneVortexMatchingRecipeWeight = 1;
        [Tooltip("Weight for damaging (not destroying) a vortex when NOT matching a current recipe")]
        public float damageOneVortexNotMatchingRecipeWeight = 1;
        [Tooltip("Weight per vortex destroyed when NOT matching a current recipe")]
        public float destroyOneVortexNotMatchingRecipeWeight = 1;
        [Tooltip("Weight for a match being close to a vortex")]
        public float distanceToVortexWeight = 1;

        #region IAutoPlayBotRule implementation

        public float GetScoreForMatch (ITileSlot[] tileSlots, IMatchedTiles[] matchedTiles, IPuzzleBoard board, IPuzzleGame game) {
            float score = 0;
            WinConditionRecipe winCondition = ((AppPuzzleGame)game).WinCondition;
            var recipesInHud = winCondition.RecipesInHud();
            AppPuzzleBoard appBoard = ((AppPuzzleBoard)board);
            bool destroysOneVortex = false;
            int distanceFromMatchToClosestVortex = Int32.MaxValue;
            var visibleVortexesOnBoard = appBoard.VisibleTileSlotsWithVortices;
            // Built once per call. It decides both the weight chosen for a hit and which vortices
            // the distance search measures.
            var vortexesMatchingRecipeOnBoard = new HashSet<TileSlot>();
            // Go through all the visible vortexes and determine if they apply to the hud recipes
            for (int i = 0; i < visibleVortexesOnBoard.Count; i++) {
                // Assumes every slot in VisibleTileSlotsWithVortices holds a vortex as its primary
                // property.
                var vortex = (TilePrimaryPropertyVortex)visibleVortexesOnBoard[i].TileObject.PrimaryProperty;
                if (VortexMatchesRecipe(vortex, recipesInHud, appBoard)) {
                    vortexesMatchingRecipeOnBoard.Add(visibleVortexesOnBoard[i]);
                }
            }
            // go through all the matches
            for (int i = 0; i < matchedTiles.Length; i++) {
                MatchedTiles match = (MatchedTiles)matchedTiles[i];
                // Check the slots in the match for vortexes
                foreach (TileSlot slot in match.adjacentMatchSlots) {
                    if (!slot.HasTile()) {
                        continue;
                    }
                    if (slot.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Vortex) {
                        var vortex = ((TilePrimaryPropertyVortex)slot.TileObject.PrimaryProperty);
                        var matchesRecipe = vortexesMatchingRecipeOnBoard.Contains(slot);
                        // destroy it, otherwise just damage it
                        if (vortex.message.count == 1) {
                            score += matchesRecipe ? destroyOneVortexMatchingRecipeWeight : destroyOneVortexNotMatchingRecipeWeight;
                        } else {
                            score += matchesRecipe ? damageOneVortexMatchingRecipeWeight : damageOneVortexNotMatchingRecipeWeight;
                        }
                        // Like the breakable rule, this flag persists across matches. After the
                        // first hit, later matches get no distance search.
                        destroysOneVortex = true;
                    }
                }
                foreach (TileSlot slot in match.TileSlots) {
                    if (!slot.HasTile()) {
                        continue;
                    }
                    if (slot.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Vortex) {
                        var vortex = ((TilePrimaryPropertyVortex)slot.TileObject.PrimaryProperty);
                        var matchesRecipe = vortexesMatchingRecipeOnBoard.Contains(slot);
                        // destroy it, otherwise just damage it
                        if (vortex.message.count == 1) {
                            score += matchesRecipe ? destroyOneVortexMatchingRecipeWeight : destroyOneVortexNotMatchingRecipeWeight;
                        } else {
                            score += matchesRecipe ? damageOneVortexMatchingRecipeWeight : damageOneVortexNotMatchingRecipeWeight;
                        }
                        destroysOneVortex = true;
                    }
                }
                // if we don't get a break from this match we want it to get closer to vortexes
                if (!destroysOneVortex) {
                    foreach (TileSlot slot in match.TileSlots) {
                        if (distanceFromMatchToClosestVortex == 0) {
                            break;
                        }
                        if (!slot.HasTile()) {
                            continue;
                        }
                        foreach (TileSlot vortexSlot in vortexesMatchingRecipeOnBoard) {
                            // don't care about breakables that aren't in the same column
                            if (slot.X < vortexSlot.X - 1 || slot.X > vortexSlot.X + 1) {
                                continue;
                            }
                            // breakable is higher up in the board than us!
                            if (slot.Y >= vortexSlot.Y) {
                                distanceFromMatchToClosestVortex = 0;
                                break;
                            }
                            int breakableDistance = vortexSlot.Y - slot.Y;
                            if (breakableDistance < distanceFromMatchToClosestVortex) {
                                distanceFromMatchToClosestVortex = breakableDistance;
                            }
                        }
                    }
                }
            }
            // Add the distance score if it's applicableW
            if (!destroysOneVortex && distanceFromMatchToClosestVortex != Int32.MaxValue) {
                // With a weight of 3, distance 0 adds 3 and distance 2 adds 3 / 2 = 1.5.
                score += distanceFromMatchToClosestVortex == 0 ? distanceToVortexWeight : distanceToVortexWeight / (float)distanceFromMatchToClosestVortex;
            }

            return score *= multiplierWeight;
        }

        /// <summary>
        /// Returns true if the vortex will provide an ingredient to a recipe on the hud, and it is either the last vortex of its type
        /// or has collected enough of the ingredient to complete that recipe
        /// </summary>
        /// <returns><c>true</c>, if the vortex matters for a hud recipe, <c>false</c> otherwise.</returns>
        /// <param name="vortex">Vortex.</param>
        /// <param name="recipes">Recipes.</param>
        /// <param name="board">Board.</param>
        bool VortexMatchesRecipe (TilePrimaryPropertyVortex vortex, List<Recipe> recipes, AppPuzzleBoard board) {
            // Recipes are not filtered by completion here, so a complete recipe still in the HUD
            // can make a vortex count.
            for (int i = 0; i < recipes.Count; i++) {
                // see if this vortex type regenerates ingredients for any of the recipes on the hud, if so we care about it
                List<Recipe.RecipeType> vortexTypes = vortex.ConsumableRecipeTypes;
                for (int j = 0; j < vortexTypes.Count; j++) {
                    if (recipes [i].recipeType == vortexTypes [j]) {
                        // IT'S THE LAST VORTEX OF ITS TYPE! IT'S CRUCIAL WE DESTROY IT!
                        if (board.IsVortexLastofItsRecipeType(vortex)) {
                            return true;
                        }
                        // if we would be able to have enough of the ingredient to complete the recipe, we care about it
                        if (vortex.recipeIngredientsCollected.Count >= recipes[i].CurrentRecipeAmount) {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        #endregion
    }
}
