/*
 * Groups recipes into numbered waves and moves them one wave at a time into the HUD list.
 * AddToQueuedRecipes also records every recipe in AllRecipes. SetupRecipesInHud must run first,
 * since it creates RecipesInHud. UpdateVisibleRecipes hides spent recipes. Once none has an amount
 * left, it marks their babies happy and moves them to an exit list. It loads the next wave only
 * after every exiting baby has exited.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Belsavel.Game
{
    /// <summary>
    /// Wave recipe manager delegate.
    /// </summary>
    public class WaveRecipeManagerDelegate: IRecipeManagerDelegate
    {
        /// <summary>
        /// Babies sent off from the HUD; the next wave waits until each of these reaches the exited
        /// state.
        /// </summary>
        private List<Recipe> _exitingBabies = new List<Recipe>();
        private List<List<Recipe>> _queuedRecipes = new List<List<Recipe>>();
        public IList QueuedRecipes { get { return _queuedRecipes as IList; } }
        
        public List<Recipe> RecipesInHud { get; set; }
        public List<Recipe> AllRecipes { get; set; }
		
        public WaveRecipeManagerDelegate()
        {
            AllRecipes = new List<Recipe>();
        }
		
        public void AddToQueuedRecipes(Recipe recipe, int wave)
        {
            // Pads with empty waves so the index exists, e.g. adding to wave 2 on an empty list
            // creates waves 0, 1 and 2.
            while (wave >= _queuedRecipes.Count)
            {
                _queuedRecipes.Add(new List<Recipe>());
            }
			
            _queuedRecipes[wave].Add(recipe);
            AllRecipes.Add(recipe);
        }
		
        public void SetupRecipesInHud()
        {
            RecipesInHud = new List<Recipe>();
            if (_queuedRecipes.Count == 0)
            {
                return;
            }
			
            List<Recipe> wave = _queuedRecipes[0];
            // At most three recipes of the first wave are shown; any beyond three are lost when
            // the whole wave is removed below.
            int count = Mathf.Min(3, wave.Count);
            for (int i = 0; i < count; i++)
            {
                RecipesInHud.Add(wave[i]);
            }
            _queuedRecipes.RemoveAt(0);
        }
		
        public void UpdateVisibleRecipes(Belsavel.Puzzle.IPuzzleBoard board, RecipeManager manager)
        {
            bool foundRecipeWithResources = false;
            for (int i = 0; i < RecipesInHud.Count; i++)
            {
                Recipe recipe = RecipesInHud[i];
                if (recipe.CurrentRecipeAmount > 0)
                {
                    foundRecipeWithResources = true;
                    continue;
                }
				
                recipe.babyController.babyView.SetRecipeBubbleHidden(true, false);
            }
			
            // One recipe with a positive amount keeps the current wave on screen, so nothing else
            // happens this call.
            if (foundRecipeWithResources)
            {
                return;
            }
			
            for (int i = 0; i < RecipesInHud.Count; i++)
            {
                RecipesInHud[i].babyController.State = BabyController.BabyState.BabyStateHappy;
            }
            // On later calls the HUD is already empty, so only the exit list below is polled.
            if (RecipesInHud.Count > 0)
            {
                _exitingBabies.Clear();
                _exitingBabies.AddRange(RecipesInHud);
                RecipeManager.TriggerOnBabiesCanExit();
                RecipesInHud.Clear();
            }
			
            // Walks backward so RemoveAt does not skip the element shifted into the removed slot.
            for (int i = _exitingBabies.Count - 1; i >= 0; i--)
            {
                if (_exitingBabies[i].babyController.State == BabyController.BabyState.BabyStateExited)
                {
                    _exitingBabies.RemoveAt(i);
                }
            }
			
            bool shouldUpdateBabies = false;
            // The next wave loads whole, with no three-recipe cap; the cast requires the board to
            // be an AppPuzzleBoard.
            if (_exitingBabies.Count == 0 && QueuedRecipes.Count > 0)
            {
                List<Recipe> wave = _queuedRecipes[0];
                for (int i = 0; i < wave.Count; i++)
                {
                    Recipe recipe = wave[i];
                    manager.AdjustResourceAmountIfNecessaryForRecipe(recipe, ((AppPuzzleBoard)board));
                    RecipesInHud.Add(recipe);
                    shouldUpdateBabies = true;
                }
                _queuedRecipes.RemoveAt(0);
            }
			
            if (shouldUpdateBabies)
            {
                AppGameController.TriggerOnBabiesNeedUpdating();
            }
        }
		
        public int NumberOfIncompleteRecipes()
        {
            int incompleteRecipes = 0;
            for (int i = 0; i < RecipesInHud.Count; i++)
            {
                Recipe recipe = RecipesInHud[i];
                if (!recipe.IsComplete())
                {
                    incompleteRecipes++;
                }
            }
			
            // Queued recipes all count as incomplete without being checked.
            for (int i = 0; i < _queuedRecipes.Count; i++)
            {
                incompleteRecipes += _queuedRecipes[i].Count;
            }
			
            return incompleteRecipes;
        }
    }
}
