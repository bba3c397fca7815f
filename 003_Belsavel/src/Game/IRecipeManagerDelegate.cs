/*
 * Recipe lists for the queue, the HUD and all recipes, with queueing per wave, HUD setup,
 * board-driven visibility updates and an incomplete count.
 */
using System.Collections;
using System.Collections.Generic;
using Belsavel.Puzzle;

namespace Belsavel.Game 
{
	public interface IRecipeManagerDelegate
	{
		/// <summary>
		/// This is a non-generic IList, so items come back typed as object.
		/// </summary>
		IList QueuedRecipes { get; }
		List<Recipe> RecipesInHud { get; set; }
		List<Recipe> AllRecipes { get; set; }
		
		void AddToQueuedRecipes (Recipe recipe, int wave);
		void SetupRecipesInHud ();
		void UpdateVisibleRecipes (IPuzzleBoard board, RecipeManager recipeManager);		
		int NumberOfIncompleteRecipes ();		
	}
}
