/*
 * A win condition for recipe levels: the level is won once the recipe manager reports every recipe
 * complete. Tile and slot-property removals are not applied here but recorded on the game
 * controller. ProcessPendingTileRemovals later sends each recorded tile flying either to the
 * nearest vortex that can take its ingredient or to its matched recipe. Most other members forward
 * to the RecipeManager, which holds recipe, HUD, gopher and encore state. WinGame is called both
 * when an added tile reaches the goal and when CompleteGoal forces completion.
 */
using System.Collections.Generic;
using Belsavel.Core.Initialization;
using Belsavel.Puzzle;
using UnityEngine;

namespace Belsavel.Game {
  [System.Serializable]
  public class WinConditionRecipe {
    /// <summary>
    /// Both are created at field initialisation, before the constructor sets the manager up from
    /// the level data.
    /// </summary>
    BoardAnimationList        _animations = new BoardAnimationList();
    RecipeManager             _recipeManager = new RecipeManager();

    public WinConditionRecipe(AppLevelDataMessage levelData) {
      _recipeManager.SetupForLevel(levelData);
    }

    public void UpdateForRecipe(Recipe recipe) {
      _recipeManager.AddTileToRecipe(recipe);
      // The win is checked after every added tile, so the tile that completes the last recipe
      // triggers WinGame.
      if (ReachedGoal()) Singleton<AppGameController>.Instance.WinGame();
    }

    public void UpdateProgressWithTileRemoval(TileSlot tileSlot, AppGameController gameController, AppBoardController boardController, MatchedTiles match, ITilePrimaryProperty primaryProperty) {
      // The removal is only recorded; progress toward recipes is counted later in
      // ProcessPendingTileRemovals.
      gameController.AddPendingRemoval(tileSlot, match, primaryProperty);
    }

    public void UpdateProgressWithSlotPropertyRemoval(TileSlot tileSlot, AppGameController gameController, AppBoardController boardController, TileSlotProperty property) {
      gameController.AddPendingSlotPropertyRemoval(tileSlot, property);
    }

    public bool CanProgressBeCompleteWithMatch(MatchedTiles match) {
      // These return fixed values: a single match never completes this condition, and there is no
      // goal text.
      return false;
    }

    public string GoalProgress() {
      return string.Empty;
    }

    public int WinConditionRemaining() {
      return _recipeManager.NumberOfIncompleteRecipes();
    }

    public void ProcessPendingTileRemovals(List<PendingRemoval> pendingRemovals, AppGameController gameController) {
      // Recipe matches are looked up by each pending removal's index.
      RecipeManager.CollectedTiles collectedTiles = _recipeManager.RecipeTypesForCollectedTypes(pendingRemovals);
      List<RecipeManager.CollectedTile> vortexTiles = new List<RecipeManager.CollectedTile>();
      for(int i = 0; i < pendingRemovals.Count; i++) {
        PendingRemoval pendingRemoval = pendingRemovals[i];

        //First check to see if the tile needs to be flown to a vortex (i.e. we could get this
        //ingredient from a vortex
        TilePrimaryPropertyVortex nearestVortex =
          gameController.NearestVortexForRecipeIngredient(pendingRemoval.slot.gameObject, pendingRemoval.recipeIngredient);
        // A tile that came out of a vortex is never sent back to one. Otherwise a vortex that can
        // take the ingredient wins over a recipe, with the delay taken from the match or 0 when
        // there is no match.
        if (!pendingRemoval.emittedFromVortex && nearestVortex != null) {
          float delay = pendingRemoval.match != null ? pendingRemoval.match.RemovalDelay : 0;
          gameController.AddFlyingVortexAmount(nearestVortex, pendingRemoval.recipeIngredient, pendingRemoval.slot, delay, 1, 1);
        } else if (collectedTiles.recipes.ContainsKey(pendingRemoval.index)) {
          RecipeManager.CollectedTile collectedTile = collectedTiles.recipes[pendingRemoval.index];

          if (collectedTile.emittedFromVortex) {
            vortexTiles.Add(collectedTile);
          }

          // Tiles are staggered by 0.05 per index; a removal delay of 0.2 at index 3 gives 0.35.
          float delay = collectedTile.removalDelay + (collectedTile.index * 0.05f);
          gameController.AddFlyingRecipeAmount(this, collectedTile, delay, 1, 1);
        }
      }

      if (vortexTiles.Count > 0) {
        // This runs after all flights are queued. A recipe gets one call per vortex tile it
        // collected, so it can be notified more than once.
        for (int i = 0; i < vortexTiles.Count; i++) {
          vortexTiles[i].recipe.babyController.VortexRemoved();
        }
      }
    }

    public List<Recipe> RecipesInHud() {
      return _recipeManager.RecipesInHud;
    }

    public void UpdateHudForGopherEntry() {
      _recipeManager.EnterGopherMode();
    }

    public void UpdateHudForGopherExit() {
      _recipeManager.ExitGopherMode();
    }

    public Recipe GopherRecipeInHud() {
      return _recipeManager.gopherRecipe;
    }

    // The gopher's recipe, while it shows, comes before the others.
    public bool PriorityRecipeIsShowing() {
      var recipe = GopherRecipeInHud();
      // The gopher recipe takes priority only while it exists and is still incomplete.
      return recipe != null && !recipe.IsComplete();
    }

    public Recipe PriorityRecipe() {
      return GopherRecipeInHud();
    }

    public bool DoesRecipeIngredientFulfillRecipe(IRecipeIngredient recipeIngredient, TileSlot slot, Recipe recipe) {
      // Returns true only when both arguments are non-null, the recipe is incomplete and the
      // ingredient fulfills the recipe's type.
      return recipeIngredient != null && recipe != null && !recipe.IsComplete() && recipeIngredient.FulfillsRecipe(recipe.recipeType);
    }

    public bool IsRecipeType(IRecipeIngredient recipeIngredient) {
      return _recipeManager.IsRecipeType(recipeIngredient);
    }

    public void UpdateVisibleRecipes(Belsavel.Puzzle.IPuzzleBoard board) {
      _recipeManager.UpdateVisibleRecipes(board);
    }

    public int QueuedRecipeCount() {
      return _recipeManager.QueuedRecipes.Count;
    }

    public void ClearRecipeStateForVisibleRecipesOfTypeRecipes(Recipe.RecipeState recipeState, Recipe.RecipeType recipeType, AppPuzzleBoard board) {
      _recipeManager.ClearRecipeStateForVisibleRecipesOfTypeRecipes(recipeState, recipeType, board);
    }

    public void ClearRecipeStateForAllVisibleRecipes(Recipe.RecipeState recipeState, AppPuzzleBoard board) {
      _recipeManager.ClearRecipeStateForAllVisibleRecipes(recipeState, board);
    }

    public bool HasEarnedBabyRewards() {
      // Returns true when at least one baby can be acquired.
      return _recipeManager.BabiesAcquirable().Count > 0;
    }

    /// <summary>
    /// The baby controllers are gathered from the HUD recipes at call time, and the coroutine waits
    /// until all of them have initialised.
    /// </summary>
    public System.Collections.IEnumerator WaitForInitialization(MonoBehaviour parent) {
      List<IInitializable> initializables = new List<IInitializable>();
      for (int i = 0; i < _recipeManager.RecipesInHud.Count; i++) {
        initializables.Add(_recipeManager.RecipesInHud[i].babyController);
      }

      yield return parent.StartCoroutine(new Belsavel.Core.Initialization.WaitForInitialization(initializables));
    }

    public List<Recipe> FirstNRecipesThatCanBeCleared(Recipe.RecipeState recipeState, int n) {
      return _recipeManager.FirstNRecipesThatCanBeCleared(recipeState, n);
    }

    public List<int> BabiesAcquirable() {
      return _recipeManager.BabiesAcquirable();
    }

    public void BringBabiesBackForEncore(GameObject recipeHolder, AppPuzzleBoard board) {
      _recipeManager.BringBabiesBackForEncore(recipeHolder, board);
    }

    public bool IsBabiesEncoreComplete() {
      return _recipeManager.IsBabiesEncoreComplete();
    }

    public void UpdateBlockedState(List<TilePrimaryPropertyVortex> breakableVortices) {
      _recipeManager.UpdateBlockedState(breakableVortices);
    }

    public bool HasTilesFlyingToRecipe() {
      return _recipeManager.HasTilesFlyingToRecipe();
    }

    public void CompleteGoal() {
      _recipeManager.Complete();
      // Marks every recipe complete and wins, whatever progress has been made.
      Singleton<AppGameController>.Instance.WinGame();
    }

    public bool ReachedGoal() {
      return _recipeManager.IsComplete();
    }

    public void Reset() {
      _animations.Clear();
      _recipeManager.Clear();
    }
  }
}
