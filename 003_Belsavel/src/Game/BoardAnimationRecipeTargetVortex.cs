/*
 * Links a recipe flight to a vortex tile: a start adds one to the vortex's count of tiles in
 * flight and records the ingredient, and an end takes one away.
 */
using UnityEngine;
using Belsavel.Core;
namespace Belsavel.Game
{
	public class BoardAnimationRecipeTargetVortex : IBoardAnimationRecipeTarget
	{
		public string FlyingPrefabName { 
			get { 
				return "FlyingTileImageVortex";
			} 
		}

		public TilePrimaryPropertyVortex vortex;
		public IRecipeIngredient recipeIngredient;

		public void HandleAnimationStart()
		{
			vortex.TilesFlyingToVortex += 1;
			vortex.recipeIngredientsCollected.Add(recipeIngredient);
		}

		public void HandleAnimationEnd()
		{
			vortex.TilesFlyingToVortex -= 1;
		}
	}
}
