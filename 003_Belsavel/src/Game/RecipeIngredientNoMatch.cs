/*
 * Recipe ingredient that never fulfils any recipe type and reports RecipeTypeNone as its vortex
 * type.
 */
namespace Belsavel.Game
{
    public class RecipeIngredientNoMatch : IRecipeIngredient
    {
        public RecipeIngredientNoMatch()
        {
        }
    
        public Recipe.RecipeType VortexRecipeType {
            get { return Recipe.RecipeType.RecipeTypeNone; }
        }

        public bool FulfillsRecipe(Recipe.RecipeType recipeType)
        {
            return false;
        }
    }
}
