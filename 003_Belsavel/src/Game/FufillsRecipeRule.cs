using UnityEngine;
using System;
using Belsavel.Puzzle;
using Belsavel.Core;
using System.Collections.Generic;
using System.Collections.Specialized;
using Belsavel.AutoPlay;

namespace Belsavel.Game {
    [Serializable]
    public class FufillsRecipeRule : IAutoPlayBotRule {
        [Tooltip("Overall multipler for final score")]
        public float multiplierWeight = 1;
        [Tooltip("Weight for fufilling one recipe (not completing)")]
        public float fufillsOneRecipeWeight = 1;
        [Tooltip("Weight for fufilling the priority recipe (not completing)")]
        public float fufillsPriorityRecipeWeight = 1;
        [Tooltip("Weight for completing one recipe")]
        public float completesOneRecipeWeight = 1;
        [Tooltip("Weight for completing all visible recipes")]
        public float completesAllVisibleRecipesWeight = 1;
        [Tooltip("Weight for completing the priority recipe (gopher, orangutan")]
        public float completesPriorityRecipeWeight = 1;

        #region IAutoPlayBotRule implementation

        public float GetScoreForMatch (ITileSlot[] tileSlots, IMatchedTiles[] matchedTiles, IPuzzleBoard board, IPuzzleGame game) {
            float score = 0;
            AppPuzzleBoard appBoard = (AppPuzzleBoard)board;
            AppPuzzleGame appGame = (AppPuzzleGame)game;
            WinConditionRecipe winCondition = appGame.WinCondition;
            bool hasPriorityRecipes = winCondition.PriorityRecipeIsShowing();
            LevelType levelType = appGame.levelData.appLevel.goal.levelType;
            bool hasVortexBlockedRecipe = false;
            // Compile a list recipes so we can count up the ingredients coming off of the win condition
            OrderedDictionary<Recipe, int> incompleteRecipes = new OrderedDictionary<Recipe, int>();
            // Camel has special priority recipes that must always be completed
            if (hasPriorityRecipes) {
                var priorityRecipe = winCondition.PriorityRecipe();
                incompleteRecipes[priorityRecipe] = priorityRecipe.CurrentRecipeAmount;
            } else {
                var hudRecipes = winCondition.RecipesInHud();
                for (int i = 0; i < hudRecipes.Count; i++) {
                    Recipe recipe = hudRecipes[i];
                    if (!recipe.IsComplete()) {
                        // A vortex-blocked recipe is included at the first vortex that has
                        // collected less than the recipe's current amount. Each vortex checked
                        // before that one sets hasVortexBlockedRecipe. If no vortex qualifies, the
                        // recipe is left out.
                        if (recipe.CurrentRecipeState == Recipe.RecipeState.RecipeStateBlockedByVortex) {
                            var orderedVortexes = appBoard.VorticesForRecipeType(recipe.recipeType);
                            for (int j = 0; j < orderedVortexes.Count; j++) {
                                TilePrimaryPropertyVortex vortex = orderedVortexes [j];
                                // Check if we can consume ingredients still for this vortex, if so skip to the next one
                                if (vortex.recipeIngredientsCollected.Count < recipe.CurrentRecipeAmount) {
                                    incompleteRecipes [recipe] = recipe.CurrentRecipeAmount;
                                    break;
                                }
                                hasVortexBlockedRecipe = true;
                            }
                        } else {
                            incompleteRecipes [recipe] = recipe.CurrentRecipeAmount;
                        }
                    }
                }
            }

            // No sense in evaluating this if we don't have any recipes to complete
            if (incompleteRecipes.IsEmpty()) {
                return 0;
            }
            // Generate a more easily iterable list of recipes
            List<Recipe> recipeOrder = incompleteRecipes.GetOrderedKeys();
            // iterate through the matches, increasing the score if they fufill recipes
            for (int i = 0; i < matchedTiles.Length; i++) {
                MatchedTiles match = (MatchedTiles)matchedTiles[i];
                foreach (TileSlot slot in match.TileSlots) {
                    if (!slot.HasTile()) {
                        continue;
                    }
                    // search through the recipes looking for matches
                    for (int j = 0; j < recipeOrder.Count; j++) {
                        Recipe recipe = recipeOrder[j];
                        // This recipe is complete, not interested
                        if (incompleteRecipes[recipe] <= 0) {
                            continue;
                        }
                        foreach (KeyValuePair<TileSlotPropertyType, TileSlotProperty> keyValuePair in slot.properties) {
                            TileSlotProperty slotProperty = keyValuePair.Value;
                            // Every slot property and the tile's primary property are tested. One
                            // slot can supply several recipes.
                            if (winCondition.DoesRecipeIngredientFulfillRecipe(slotProperty.RecipeIngredient, slot, recipe)) {
                                // Decrement our recipe count since we are completing one
                                incompleteRecipes[recipe]--;
                                score += hasPriorityRecipes ? fufillsPriorityRecipeWeight : fufillsOneRecipeWeight;
                            }
                        }
                        // Also run the check on the recipe for the primary property
                        if (winCondition.DoesRecipeIngredientFulfillRecipe(slot.TileObject.PrimaryProperty.RecipeIngredient, slot, recipe)) {
                            // Decrement our recipe count since we are completing one
                            incompleteRecipes[recipe]--;
                            score += hasPriorityRecipes ? fufillsPriorityRecipeWeight : fufillsOneRecipeWeight;
                        }
                    }
                }
            }
            // See if we are completing any recipes. Need to do this after completely running through the matches since we could have more
            // than enough to complete the recipe
            bool allRecipesCompleted = true;
            for (int i = 0; i < incompleteRecipes.Count; i++) {
                // Reads the value by position, in the same order the recipes were added.
                if (incompleteRecipes[i] <= 0) {
                    // Priority recipe give a lot of points if they are completed
                    if (hasPriorityRecipes) {
                        score += completesPriorityRecipeWeight;
                    // One recipe levels don't record highest water level, and therefore should not have this in their weighting
                    } else { // this game has no one-recipe level type (LevelTypeRecipeOne), so every level counts
                        score += completesOneRecipeWeight;
                    }
                } else {
                    allRecipesCompleted = false;
                }
            }
            // if we are able to complete all recipes we get even more points
            // don't want this point if we havne't collected ingredients because of a vortex. We should get those ingredients first
            if (allRecipesCompleted && !hasPriorityRecipes && !hasVortexBlockedRecipe) {
                score += completesAllVisibleRecipesWeight;
            }
            return score *= multiplierWeight;
        }

        #endregion
    }
}
