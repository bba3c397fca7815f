/*
 * Scores a candidate move by the breakable-spillable tiles it hits, adding one weight for each
 * such tile in or adjacent to a match. It boosts the sum while an incomplete honey recipe on the
 * HUD can still take ingredients. The honey check runs first over the HUD recipes, the tile count
 * runs over the matches, and multiplierWeight is applied last.
 */
using UnityEngine;
using System;
using Belsavel.Core;
using Belsavel.Puzzle;
using Belsavel.AutoPlay;

namespace Belsavel.Game {
    [Serializable]
    public class DestroyBreakableSpillableRule : IAutoPlayBotRule {
        [Tooltip("Overall multiplier for final score")]
        public float multiplierWeight = 1;
        [Tooltip("Weight multiplier for active honey recipe")]
        public float activeHoneyRecipeMultiplier = 1;
        [Tooltip("Weight per breakable spillable destroyed")]
        public float destroyOneBreakableSpillableWeight = 1;

        #region IAutoPlayBotRule implementation

        public float GetScoreForMatch (ITileSlot[] tileSlots, IMatchedTiles[] matchedTiles, IPuzzleBoard board, IPuzzleGame game) {
            float score = 0;
            AppPuzzleBoard appBoard = (AppPuzzleBoard)board;
            bool hasActiveHoneyRecipe = false;
            WinConditionRecipe winCondition = ((AppPuzzleGame)game).WinCondition;
            var recipesInHud = winCondition.RecipesInHud();
            for (int j = 0; j < recipesInHud.Count; j++) {
                Recipe recipe = recipesInHud[j];
                // Only the first incomplete honey recipe is examined, because the break after this
                // block ends the scan whatever the outcome.
                if (!recipe.IsComplete() && recipe.recipeType == Recipe.RecipeType.RecipeTypeTileSlotHoney) {
                    // A recipe blocked by a vortex stays active only if some vortex for its type
                    // has collected fewer ingredients than the recipe currently needs. If every
                    // vortex already has enough, the honey multiplier is not applied.
                    if (recipe.CurrentRecipeState == Recipe.RecipeState.RecipeStateBlockedByVortex) {
                        var orderedVortexes = appBoard.VorticesForRecipeType(recipe.recipeType);
                        for (int i = 0; i < orderedVortexes.Count; i++) {
                            TilePrimaryPropertyVortex vortex = orderedVortexes[i];
                            // Check if we can consume ingredients still for this vortex
                            if (vortex.recipeIngredientsCollected.Count < recipe.CurrentRecipeAmount) {
                                hasActiveHoneyRecipe = true;
                                break;
                            }
                        }
                    } else {
                        hasActiveHoneyRecipe = true;
                    }
                    break;
                }
            }
            // go through all the matches
            for (int i = 0; i < matchedTiles.Length; i++) {
                MatchedTiles match = (MatchedTiles)matchedTiles[i];
                // Check the slots in the match for breakables spillables
                foreach (TileSlot slot in match.adjacentMatchSlots) {
                    if (!slot.HasTile()) {
                        continue;
                    }
                    if (slot.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.BreakableSpillable) {
                        score += destroyOneBreakableSpillableWeight;
                    }
                }
                foreach (TileSlot slot in match.TileSlots) {
                    if (!slot.HasTile()) {
                        continue;
                    }
                    if (slot.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.BreakableSpillable) {
                        score += destroyOneBreakableSpillableWeight;
                    }
                }
            }
            // Apply our multiplier
            if (hasActiveHoneyRecipe) {
                score *= activeHoneyRecipeMultiplier;
            }
            return score *= multiplierWeight;
        }

        #endregion
    }
}
