/*
 * Reads a recipe amount message's recipe fields as typed enums and tests its state flags bitwise.
 */
namespace Belsavel.Game {
  using Belsavel.Core.Protobuf;

  public static class RecipeAmountMessageExtensions {
    public static Recipe.RecipeType GetRecipeType(this RecipeAmountMessage message) {
      return (Recipe.RecipeType) message.recipeType;
    }
    
    public static Recipe.RecipeType GetBackupRecipeType(this RecipeAmountMessage message) {
      return (Recipe.RecipeType) message.backupRecipeType;
    }

    public static bool HasStateSet(this RecipeAmountMessage message, Recipe.RecipeStateSet state) {
      Recipe.RecipeStateSet set = (Recipe.RecipeStateSet) message.recipeStateSet;
      // A None query matches only a None set, because the bitwise test alone would give 0 and
      // return false.
      if(set == Recipe.RecipeStateSet.RecipeStateSetNone && state == Recipe.RecipeStateSet.RecipeStateSetNone) {
        return true;
      }
      // One shared bit is enough. For example, a set of 6 queried with 2 gives 6 & 2 = 2, so the
      // result is true.
      return (set & state) != 0;
    }

    public static bool HasState(this RecipeAmountMessage message, Recipe.RecipeState state_) {
      Recipe.RecipeState state = (Recipe.RecipeState) message.recipeState;
      // Any overlapping bit matches. A stored state of zero, or a query of zero, never matches.
      return (state & state_) != 0;
    }

  }
}
