/*
 * Describes a falling obstacle tile: a piece that falls and swaps but never matches, and that
 * boosts, special tiles and special swaps do not affect. Its nested ingredient class lets it count
 * only toward the thirsty recipe. SetupGameObject parents a fresh object under the tile's
 * behaviour and loads its prefab, and it destroys the previous property only when the load
 * callback runs. DestroyGameObject just removes that object, with no scoring, sound or particles.
 * Quest counting reports the tile as TileTypeFallingObstacle.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Audio;
	
namespace Belsavel.Game
{
	public class TilePrimaryPropertyFallingObstacle : ITilePrimaryProperty
	{
		public GameObject gameObject;
		
		private int _currentValue;
		private MeshRenderer _renderer;
		
		private List<ParticleDescriptor> _removalParticles;
		private IRecipeIngredient _recipeIngredient;
		
		// Constructor ---------------------------------------------
		public TilePrimaryPropertyFallingObstacle(){}
		
		// Renderer ---------------------------------
		private MeshRenderer Renderer
		{
			get
			{
				// Looks the renderer up only while a game object exists and caches the first hit;
				// a null result is not cached, so a later call after setup tries again.
				if (_renderer == null && gameObject != null)
				{
					_renderer = gameObject.GetComponentInChildren<MeshRenderer>();
				}
				return _renderer;
			}
		}
		
		// Landing ---------------------------------------------
		public string LandingSFXName
		{
			get
			{
				return "sfx_board_obstacle_water_fall.wav";
			}
		}
		
		// Test Helpers ---------------------------------------------
		public static string IngredientImage(Tile.Color tileColor)
		{
			return null;
		}
	
		// Property Type ---------------------------------------------
		public TilePrimaryPropertyType PropertyType()
		{
			return TilePrimaryPropertyType.FallingObstacle;
		}
		
		// Removal Particles ---------------------------------------------
		public List<ParticleDescriptor> RemovalParticles
		{
			get
			{
				return null;
			}
		}

		private string _DamageParticleName
		{
			get
			{
				return null;
			}
		}
		
		// Recipe Ingredient ---------------------------------------------
		public IRecipeIngredient RecipeIngredient
		{
			get
			{
				if (_recipeIngredient == null)
				{
					// Cached after the first access so every caller shares one ingredient
					// instance.
					_recipeIngredient = new RecipeIngredientFallingObstacle();
				}
				
				return _recipeIngredient;
			}
		}
		
		// Setup ---------------------------------
		public void SetupWithMessage(ProtobufMessage msg)
		{
			// We don't have an associated protobuf message!
		}
		
		public void SetupGameObject(Tile parent, ITileProperty previousPrimaryProperty)
		{
			// Removes any earlier object first, so repeated setup leaves a single child under the
			// tile.
			DestroyGameObject();

			gameObject = new GameObject();
			gameObject.transform.SetParent(parent.tileBehaviour.transform, false);
				
			TileToPrefabMapMessage map = Singleton<AppConstants>.Instance.TilePrefabs;
			string file = map.propertyTiles.data[Convert.ToInt32(Tile.TileType.TileTypeFallingObstacle)];
			// Destroying the previous property inside the callback keeps its visuals on the tile
			// until the new prefab exists.
			PrefabLoader.InstantiateOnObject(gameObject, file, delegate(GameObject loadedObject)
			{
				if (previousPrimaryProperty != null)
				{
					previousPrimaryProperty.DestroyGameObject();
				}	
			});
		}

		// Destruction ---------------------------------
		public void DestroyGameObject(bool shouldScore = false, bool isRecipe = false, bool isBlastRemoval = false)
		{
			// Returns early when nothing is shown, so repeated calls do nothing; the score, recipe
			// and blast flags are accepted but have no effect here.
			if (gameObject == null)
			{
				return;
			}

			UnityEngine.Object.Destroy(gameObject);
			gameObject = null;
		}
		
		// Messages ---------------------------------------------
		public ProtobufMessage MessageCopy()
		{
			// We don't have an associated protobuf message
			return null;
		}

		// Match Response --------------------------------
		public bool UpdateWithMatch(Tile t, MatchedTiles match, float delay)
		{
			return true;
		}
		
		// Adjacent Match Response --------------------------------
		public void UpdateWithAdjacentMatch(Tile removedTile, float delay)
		{
		}

		// Tests --------------------------------
		public bool CanBeRemoved()
		{
			return true;

		}

		public bool CanFall()
		{
			return true;
		}
		
		public bool CanBeSwapped()
		{
			return true;
		}

		public bool CanMatchWith(Tile t)
		{
			return false;
		}
		
		public bool AffectedByBoost(BonusType bonusType)
		{
			// Boosts, special tiles and special swaps all leave this obstacle untouched, unlike
			// deadweight.
			return false;
		}

		public bool AffectedBySpecialTileType(SpecialTileType specialTileType)
		{
			return false;
		}	
		
		public bool AffectedBySpecialSwapType(SpecialSwapType specialSwapType)
		{
			return false;
		}
		
		public bool Reshufflable()
		{
			return false;
		}	

		public bool AffectedByAdjacentMatch(TileSlot slot = null)
		{
			return false;
		}
		
		public bool AffectUnderlyingSlotOnMatch()
		{
			return true;
		}

		public bool FulfillsRecipeByLayer()
		{
			return false;
		}
		
		public int NumberOfLayers()
		{
			return 1;
		}
		
		public bool PreventsScroll()
		{
			return false;
		}
	
		public void StartFall()
		{
		}

		public void EndFall()
		{
		}

		// Quest --------------------------------
		public List<Tile.TileType> TypesForQuestCounts()
		{	
			// A new list is built on each call, so callers may change it without affecting later
			// results.
			List<Tile.TileType> list = new List<Tile.TileType>();
			list.Add(Tile.TileType.TileTypeFallingObstacle);
			return list;
		}

		// TileActivationDidChange -------------------------------
		public void TileActivationDidChange(bool active)
		{
			// Nothing for now
		}

		/// <summary>
		/// Ties the obstacle to exactly one recipe type: it reports RecipeTypeThirstyRecipe as its
		/// vortex type and fulfils no other recipe.
		/// </summary>
		private class RecipeIngredientFallingObstacle : IRecipeIngredient
		{
			public Recipe.RecipeType VortexRecipeType
			{
				get
				{
					return Recipe.RecipeType.RecipeTypeThirstyRecipe;
				}
			}
			
			public bool FulfillsRecipe(Recipe.RecipeType recipeType)
			{
				return recipeType == Recipe.RecipeType.RecipeTypeThirstyRecipe;
			}
		}
	}
}
