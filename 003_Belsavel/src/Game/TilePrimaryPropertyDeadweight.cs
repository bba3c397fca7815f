/*
 * Describes a deadweight board piece: a tile property that falls, swaps and can be removed but
 * never matches other tiles, and that every special tile except the type destroyer affects.
 * SetupGameObject builds its visuals under the tile's behaviour transform from a prefab looked up
 * by property type. DestroyGameObject tears them down, reports scoring and plays the break sound.
 * The remaining members are fixed answers to the board's capability queries, and the only
 * per-instance state is the lazily built particle list, the recipe ingredient and the live game
 * object.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Audio;
	
namespace Belsavel.Game
{
	public class TilePrimaryPropertyDeadweight : ITilePrimaryProperty
	{
		public GameObject gameObject;

		private List<ParticleDescriptor> _removalParticles;
		private IRecipeIngredient _recipeIngredient;

		// Constructor ---------------------------------------------
		public TilePrimaryPropertyDeadweight(){}

		// Test Helpers ---------------------------------------------
		public static string IngredientImage()
		{
			return "deadweight_texture.png";
		}

		// Property Type ---------------------------------------------
		public TilePrimaryPropertyType PropertyType()
		{
			return TilePrimaryPropertyType.Deadweight;
		}
		
		// Removal Particles ---------------------------------------------
		public List<ParticleDescriptor> RemovalParticles
		{
			get
			{
				// Built on first access and reused afterwards, so every caller gets the same
				// single-entry list of fragment particles.
				if(_removalParticles == null)
				{
					_removalParticles = new List<ParticleDescriptor>();
					_removalParticles.Add(new ParticleDescriptor("deadweight_fragments", SpecialTileType.None));
				}
				return _removalParticles;
			}
		}
		
		// Landing ---------------------------------------------
		public string LandingSFXName
		{
			get
			{
				return "sfx_board_piece_fall.wav";
			}
		}

		// Recipe Ingredient ---------------------------------------------
		public IRecipeIngredient RecipeIngredient
		{
			get
			{
				// Created once on first access and shared by every later caller.
				if (_recipeIngredient == null)
				{
					_recipeIngredient = new RecipeIngredientNoMatch();
				}
				return _recipeIngredient;
			}
		}
		
		// Setup ---------------------------------
		public void SetupWithMessage(ProtobufMessage msg)
		{
			// We don't have an associated protobuf message
		}
		
		public void SetupGameObject(Tile parent, ITileProperty previousPrimaryProperty)
		{
			// Clears any earlier instance first, so calling setup twice leaves only one child
			// object under the tile.
			DestroyGameObject();

			gameObject = new GameObject();
			gameObject.transform.SetParent(parent.tileBehaviour.transform, false);

			TileToPrefabMapMessage map = Singleton<AppConstants>.Instance.TilePrefabs;
			string file = map.propertyTiles.data[Convert.ToInt32(TilePrimaryPropertyType.Deadweight)];
			// The previous property is destroyed only inside the load callback, so its visuals
			// stay on the tile until the new prefab has been instantiated.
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
			// A second call after destruction returns here, so neither scoring nor the break sound
			// repeats.
			if (gameObject == null)
			{
				return;
			}
			UnityEngine.Object.Destroy(gameObject);
			gameObject = null;
			
			if (shouldScore)
			{
				// A blast removal fires the property-removal score update twice, and a normal
				// scored removal fires it once.
				if(isBlastRemoval)
				{
					ScoreCalculator.TriggerScoreUpdatedForType(ScoreCalculator.ScoreType.PropertyRemoval);
				}
				ScoreCalculator.TriggerScoreUpdatedForType(ScoreCalculator.ScoreType.PropertyRemoval);
			}
			
			// Plays on every real destruction, including the unscored one made when
			// SetupGameObject replaces an existing object.
			Singleton<AudioController>.Instance.PlaySFXNoOverlap("sfx_deadweight_break.wav", 10, 1.0f);
		}

		// Messages ---------------------------------------------
		public ProtobufMessage MessageCopy()
		{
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
			return true;
		}
		
		public bool AffectedBySpecialTileType(SpecialTileType specialTileType)
		{
			// Every special tile affects deadweight except TypeDestroyer.
			return (specialTileType!= SpecialTileType.TypeDestroyer);
		}
		
		public bool AffectedBySpecialSwapType(SpecialSwapType specialSwapType)
		{
			return true;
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
			return null;
		}

		// TileActivationDidChange -------------------------------
		public void TileActivationDidChange(bool active)
		{
			// Nothing for now
		}
	}
}
