/*
 * Ingredient reporting its vortex recipe type and whether it fulfills a given recipe type.
 */
namespace Belsavel.Game
{
public interface IRecipeIngredient
{
	Recipe.RecipeType VortexRecipeType { get; }
	bool FulfillsRecipe(Recipe.RecipeType recipeType);
}	
}
