/*
 * Animation target for a tile flying to a recipe. It names the flying prefab and forwards the
 * start and end of the flight to the recipe. At the end it also updates the recipe win condition
 * and signals that the puzzle game changed.
 */
namespace Belsavel.Game
{
	public class BoardAnimationRecipeTargetNormal : IBoardAnimationRecipeTarget
	{
		///////////////////////////////////////////////////////////////////
		// MEMBERS
		///////////////////////////////////////////////////////////////////

		public WinConditionRecipe winCondition;
		public Recipe recipe;
		
		///////////////////////////////////////////////////////////////////
		// LIFECYCLE
		///////////////////////////////////////////////////////////////////

		public BoardAnimationRecipeTargetNormal()
		{}

		///////////////////////////////////////////////////////////////////
		// IBoardAnimationRecipeTarget METHODS / PROPERTIES
		///////////////////////////////////////////////////////////////////
		
		// Constants
		public string FlyingPrefabName
		{
			get{ return "FlyingTileImage"; }
		}
		
		public void HandleAnimationStart()
		{
			recipe.HandleFlyTileToBaby();
		}
		
		/// <summary>
		/// Both recipe and winCondition must be assigned before this runs. The recipe handles the
		/// arrival before the win condition is updated from it, and listeners are notified last.
		/// </summary>
		public void HandleAnimationEnd()
		{
			recipe.HandleTileReachedBaby();
			winCondition.UpdateForRecipe(recipe);
			
			AppGameController.TriggerPuzzleGameUpdated();
		}
	}
}
