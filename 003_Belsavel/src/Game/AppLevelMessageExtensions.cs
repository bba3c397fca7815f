/*
 * Answers two questions about a level message: whether any board tile is a vortex that matches a
 * given recipe type, and whether the level can produce thirsty recipes. Thirsty recipes can come
 * from its goal recipes or from a positive "Thirsty" recipe probability. Both methods scan in
 * order and return true at the first hit.
 */
namespace Belsavel.Game {

  public static class AppLevelMessageExtensions {
    public static bool ContainsVortexForRecipeType(this AppLevelMessage message, Recipe.RecipeType recipeType) {
      for(int i=0;i<message.slots.Count;i++){
        AppTileSlotMessage slot = message.slots[i];

        if(slot.TileSlot.y > 9) { //Only evaluate game tiles
          continue;
        }

        // The explicit cast throws if a slot holds a tile of another message class. Empty slots
        // are skipped, so a board with no vortex tiles returns false.
        AppTileMessage tile = (AppTileMessage) slot.TileSlot.tile;
        if(tile == null) {
          continue;
        }

        TilePrimaryPropertyMessage primary = tile.primary;
        if(primary.type != TilePrimaryPropertyType.Vortex) {
          continue;
        }
          
        if(primary.vortex.MatchesRecipe(recipeType)) {
          return true;
        }
      }

      return false;
    }

    public static bool HasFallingObstacleRecipe (this AppLevelMessage message) {
      for(int i=0;i<message.goal.recipes.Count;i++){
        var keys = message.goal.recipes[i].data.Keys;
        foreach(var key in keys) {
          var amountMessage = key as RecipeAmountMessage;
          // Any goal recipe key with the thirsty bit counts, even when other state bits are also
          // set.
          if(amountMessage.HasState(Recipe.RecipeState.RecipeStateThirsty)) {
            return true;
          }
        }
      }

      float recipeProbability = 0.0f;
      // A missing table, missing data, or a probability of zero or below all fall through to
      // false.
      if(message.recipeProbabilities != null && message.recipeProbabilities.data != null && message.recipeProbabilities.data.ContainsKey("Thirsty")) {
          recipeProbability = message.recipeProbabilities.data["Thirsty"];
          if(recipeProbability > 0) {
            return true;
          }
      }

      return false;
    }
  }

}
