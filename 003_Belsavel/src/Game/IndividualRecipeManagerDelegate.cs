/*
 * Keeps a front queue of recipes and a HUD list holding at most three active ones.
 * AddToQueuedRecipes appends each recipe to both the queue and AllRecipes. SetupRecipesInHud must
 * run before the other methods, because it creates RecipesInHud by moving recipes off the queue
 * front. Each UpdateVisibleRecipes pass marks completed recipes and drops those whose baby is
 * exiting, refilling their HUD slots from the queue.
 */
using System;
using System.Collections.Generic;


namespace Belsavel.Game {
    public class IndividualRecipeManagerDelegate : IRecipeManagerDelegate
    {
        /// <summary>
        /// Scratch list filled during the first pass, so RecipesInHud is never changed while it is
        /// being iterated.
        /// </summary>
        private List<Recipe> _recipesToRemove;
        private List<Recipe> _queuedRecipes;

        public IndividualRecipeManagerDelegate()
        {
            _recipesToRemove = new List<Recipe>();
            _queuedRecipes = new List<Recipe>();
            this.AllRecipes = new List<Recipe>();
        }
    
        public System.Collections.IList QueuedRecipes {
            get { return _queuedRecipes; }
        }
    
        public List<Recipe> RecipesInHud { get; set; }
        
        public List<Recipe> AllRecipes { get; set; }
        
        public void AddToQueuedRecipes(Recipe recipe, int wave)
        {
            _queuedRecipes.Add(recipe);
            this.AllRecipes.Add(recipe);
        }

        public void SetupRecipesInHud()
        {
            RecipesInHud = new List<Recipe>();
            
            // With 5 queued, 3 move to the HUD and 2 stay queued; with 1 queued, only that one
            // moves.
            var recipesToShow = Math.Min(3, _queuedRecipes.Count);
            
            for (int i = 0; i < recipesToShow; ++i) {
                RecipesInHud.Add(_queuedRecipes[0]);
                _queuedRecipes.RemoveAt(0);
            }
        }

        public void UpdateVisibleRecipes(Belsavel.Puzzle.IPuzzleBoard board, RecipeManager manager)
        {
            // Cleared on every call, so removals from an earlier pass are not repeated.
            _recipesToRemove.Clear();
            for (int i = 0; i < RecipesInHud.Count; ++i) {
                var recipe = RecipesInHud[i];

                if (recipe.babyController.State == BabyController.BabyState.BabyStateExit)
                {
                    _recipesToRemove.Add(recipe);
                }
                else if (recipe.IsComplete())
                {
                    recipe.babyController.recipeCompleted = true;
                    if(recipe.babyController.State == BabyController.BabyState.BabyStateIdleSit ||
                       recipe.babyController.State == BabyController.BabyState.BabyStateIdleStand)
                    {
                        recipe.babyController.State = BabyController.BabyState.BabyStateHappy;
                    }
                }
            }
            
            if (_recipesToRemove.Count == 0) {
                return;
            }

            bool updateBabies = false;
            
            for (int i = 0; i < _recipesToRemove.Count; ++i) {
                var recipeToRemove = _recipesToRemove[i];
                // The index is looked up again here because RemoveAt in an earlier iteration
                // shifts the positions of later entries.
                var index = RecipesInHud.IndexOf(recipeToRemove);
                
                if (QueuedRecipes.Count > 0) {
                    var replacementRecipe = _queuedRecipes[0];
                    manager.AdjustResourceAmountIfNecessaryForRecipe(recipeToRemove, (AppPuzzleBoard)board);
                    // The replacement takes the same slot, so the other HUD recipes keep their
                    // positions.
                    RecipesInHud[index] = replacementRecipe;
                    _queuedRecipes.RemoveAt(0);
                    
                    updateBabies = true;
                }
                else {
                    // With nothing queued, the slot is dropped and the HUD shrinks.
                    RecipesInHud.RemoveAt(index);
                }
            }
            
            // Only fires when a slot was refilled, not when recipes were only removed.
            if (updateBabies) {
                AppGameController.TriggerOnBabiesNeedUpdating();
            }
        }

        public int NumberOfIncompleteRecipes()
        {
            var result = 0;
            
            for (int i = 0; i < RecipesInHud.Count; ++i) {
                var recipe = RecipesInHud[i];
                if (!recipe.IsComplete()) {
                    ++result;
                }
            }
            
            // Queued recipes are counted as incomplete without checking them.
            result += _queuedRecipes.Count;

            return result;
        }

    }
}
