/*
 * Represents a special tile (row, column or cross blaster, bomb or type destroyer) whose protobuf
 * message holds its colour and special type. SetupWithMessage must run first: it stores the
 * message and creates the matching SpecialTile behaviour, which AffectedBySpecialTileType and the
 * recipe ingredient use later. SetupGameObject then builds a Displacement parent under the tile
 * that holds the coloured prefab and a SpecialCreation overlay. DestroyGameObject hands both
 * loaded objects to the object pool before destroying that hierarchy. Matching, quest counting and
 * recipe checks each treat the type destroyer specially and ignore its colour.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Audio;
	
namespace Belsavel.Game
{
	public class TilePrimaryPropertySpecial : ITilePrimaryProperty
	{
		public TilePrimaryPropertySpecialMessage message;
		public SpecialTile specialTile;
		
		private GameObject gameObject;
		private GameObject _tileGameObject;
        private GameObject _overlayGameObject;

        private string _fileName;
        private string _overlayFileName;
		
		private List<ParticleDescriptor> _removalParticles;
		private RecipeIngredientSpecial _recipeIngredient;
		
		// Constructor ---------------------------------------------
		public TilePrimaryPropertySpecial(){}

		// Property Type ---------------------------------------------
		public TilePrimaryPropertyType PropertyType()
		{
			return TilePrimaryPropertyType.Special;
		}
		
		public string PieceMatchParticleName()
		{
			// The asset key is built from the colour's integer value, e.g. a colour with value 3
			// looks up PIECE_MATCH_3.
			return AssetRegistry.Instance.GetAssetName("PIECE_MATCH_" + ((int)message.tileColor));
		}
		
		// Removal Particles ---------------------------------------------
		public List<ParticleDescriptor> RemovalParticles
		{
			get
			{
				// Created once on first access and then reused by every caller.
				if(_removalParticles == null)
				{
					_removalParticles = new List<ParticleDescriptor>();

					switch (specialTile.Type)
					{
						default:
						case SpecialTileType.ColumnBlaster:
							break;
						case SpecialTileType.RowBlaster:
							break;
						case SpecialTileType.Bomb:
							break;
						case SpecialTileType.CrossBlaster:
							break;
					}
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
				// Built once from the message and specialTile present at first access; a later
				// SetupWithMessage does not update an ingredient that already exists.
				if (_recipeIngredient == null)
				{
					_recipeIngredient = new RecipeIngredientSpecial();
					_recipeIngredient.message = message;
					_recipeIngredient.specialTile = specialTile;
				}
				
				return _recipeIngredient;
			}
		}
		
		// Setup ---------------------------------
		public void SetupWithMessage(ProtobufMessage msg)
		{
			// The cast throws InvalidCastException if msg is a different message type.
			message = new TilePrimaryPropertySpecialMessage((TilePrimaryPropertySpecialMessage)msg);
		
			// A special type with no case leaves specialTile unchanged, and it is null on a first
			// setup.
			switch (message.specialType)
			{
				case SpecialTileType.ColumnBlaster:
				{
					specialTile = new SpecialTileColumnBlaster();
				}
				break;

				case SpecialTileType.RowBlaster:
				{
					specialTile = new SpecialTileRowBlaster();
				}
				break;
				
				case SpecialTileType.CrossBlaster:
				{
					specialTile = new SpecialTileCrossBlaster();
				}
				break;

				case SpecialTileType.TypeDestroyer:
				{
					specialTile = new SpecialTileTypeDestroyer();
				}
				break;

				case SpecialTileType.Bomb:
				{
					specialTile = new SpecialTileBomb();
				}
				break;
			}						
		}
		
		public void SetupGameObject(Tile tile, ITileProperty previousPrimaryProperty)
		{
			DestroyGameObject();
			
			_fileName = FileName(message.tileColor, message.specialType);

			// With no prefab for this colour and type, setup stops here: no object is created and
			// the previous property's visuals stay in place.
			if (_fileName == null)
			{
				return;
			}

			gameObject =  new GameObject();

			// The hierarchy runs from the tile behaviour to Displacement to this object to the
			// loaded prefabs. DestroyGameObject relies on it, destroying the parent so the
			// Displacement node goes too.
			GameObject displacement = new GameObject("Displacement");
			displacement.AddComponent<Displacement>();
			
			if (displacement && gameObject)
			{	
					displacement.transform.SetParent(tile.tileBehaviour.transform,false);
					gameObject.transform.SetParent(displacement.transform, false);
			}
				
			PrefabLoader.InstantiateOnObject(gameObject, _fileName, delegate(GameObject loadedObject)
			{
				// Only the tile prefab's children get the SpecialTileParticles sorting layer. The
				// previous property is destroyed when this load completes, so the old visuals stay
				// until then.
				loadedObject.SetSortingLayerInChildren("SpecialTileParticles");
				_tileGameObject = loadedObject;

                if (previousPrimaryProperty != null)
                {
                    previousPrimaryProperty.DestroyGameObject();
                }
            });
			
			// The overlay loads into the same object, separately from the tile prefab.
			PrefabLoader.InstantiateOnObject(gameObject, "SpecialCreation", delegate(GameObject loadedObject)
			{
				_overlayGameObject = loadedObject;
			});
		}
		
		private string FileName(Tile.Color tileColor, SpecialTileType specialTileType)
		{
			TileToPrefabMapMessage map = Singleton<AppConstants>.Instance.TilePrefabs;
			
			string file = null;
			switch (specialTileType)
			{
				case SpecialTileType.ColumnBlaster:
				{
					// These lookups are keyed by colour; TryGetValue leaves file null for a colour
					// with no entry, which makes SetupGameObject stop early.
					map.columnBlasterTiles.data.TryGetValue((int)tileColor, out file);
				}
				break;
				
				case SpecialTileType.RowBlaster:
				{
					map.rowBlasterTiles.data.TryGetValue((int)tileColor, out file);
				}
				break;
				
				case SpecialTileType.CrossBlaster:
				{
					map.crossBlasterTiles.data.TryGetValue((int)tileColor, out file);
				}
				break;

				case SpecialTileType.TypeDestroyer:
				{
					// The type destroyer uses one prefab for every colour.
					file = map.typeDestroyerTile;
				}
				break;
												
				case SpecialTileType.Bomb:
				{
					map.bombTiles.data.TryGetValue((int)tileColor, out file);
				}
				break;

			}

			return file;
		}
		
		// Destruction ---------------------------------
		public void DestroyGameObject(bool shouldScore = false, bool isRecipe = false, bool isBlastRemoval = false)
		{
			if (gameObject == null)
			{
				return;
			}

			// Loaded children go to the pool keyed by the names they were loaded with; with no
			// pool, they are destroyed along with the hierarchy below.
			if (ObjectPool.Instance != null)
			{
                ObjectPool.Instance.AddObject(_tileGameObject, _fileName, 5);
                ObjectPool.Instance.AddObject(_overlayGameObject, "SpecialCreation", 1);
            }

            // Destroys the Displacement parent when there is one, so the wrapper built in
            // SetupGameObject does not linger under the tile.
            UnityEngine.Object.Destroy(gameObject.transform.parent != null ? gameObject.transform.parent.gameObject : gameObject);
			gameObject = null;
			
			if (shouldScore)
			{
				ScoreCalculator.TriggerScoreUpdatedForType(ScoreCalculator.ScoreType.Special);
			}
		}
		
		// Messages ---------------------------------------------
		public ProtobufMessage MessageCopy()
		{
			return new TilePrimaryPropertySpecialMessage(message);
		}
		
		// Match Response --------------------------------
		public bool UpdateWithMatch(Tile t, MatchedTiles match, float delay)
		{
			return true;
		}
		
		// Adjacent Match Response --------------------------------
		public void UpdateWithAdjacentMatch(Tile t, float delay)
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
			// A type destroyer never matches; every other special type matches only a tile of its
			// own colour.
			switch(message.specialType)
			{
				case SpecialTileType.TypeDestroyer:
					return false;
			}

			if (message.tileColor != t.TileColor)
			{
				return false;
			}

			return true;
		}
		
		public bool AffectedByBoost(BonusType bonusType)
		{
			return true;
		}
		
		public bool AffectedBySpecialTileType(SpecialTileType specialTileType)
		{
			// Delegates to the SpecialTile created in SetupWithMessage, so that method must have
			// run with a handled type.
			return specialTile.AffectedBySpecialTile(specialTileType);
		}
		
		public bool AffectedBySpecialSwapType(SpecialSwapType swapType)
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
			List<Tile.TileType> list = new List<Tile.TileType>();
			list.Add((Tile.TileType)TileColor());
			// Special types are counted at an offset of 1000, e.g. a special type with value 2
			// counts as tile type 1002, next to its colour counted directly as a tile type.
			list.Add((Tile.TileType)(message.specialType + 1000));

			return list;
		}

		public Tile.Color TileColor()
	    {
	        // A type destroyer reports Color.None whatever colour its message holds.
	        switch(message.specialType)
	        {
			    case SpecialTileType.TypeDestroyer:
                    return Tile.Color.None;
	        }
	        
            return message.tileColor;
        }

		public void SetGameObjectActive(bool active)
		{
			// Needs a live object from SetupGameObject; after DestroyGameObject the field is null.
			gameObject.SetActive(active);
		}
		
		// TileActivationDidChange -------------------------------
		public void TileActivationDidChange(bool active)
		{
			// Nothing for now
		}

		private class RecipeIngredientSpecial : IRecipeIngredient
		{
			public TilePrimaryPropertySpecialMessage message;
			public SpecialTile specialTile;

			public Recipe.RecipeType VortexRecipeType
			{
				get
				{
					// Subtracting and re-adding 1 cancel out, so the vortex type's value equals
					// the colour's, e.g. colour 3 gives recipe type 3.
					int colourNumber = ((int)message.tileColor - 1);
					return (Recipe.RecipeType)(colourNumber + 1);
				}
			}
			
			public bool FulfillsRecipe(Recipe.RecipeType recipeType)
			{

                int recipeNumber = (int)recipeType;

                // Plain colour recipes: a non-destroyer satisfies a recipe whose value equals its
                // colour, up to 6, e.g. a colour 4 bomb fulfils recipe 4.
                if (specialTile.Type != SpecialTileType.TypeDestroyer)
                {
                    if (recipeNumber == (int)message.tileColor)
                    {
                        if (recipeNumber <= 6)
                        {
                            return true;
                        }
                    }
                }

                // Each special type also has a block of per-colour recipes at a fixed offset:
                // column 7, row 14, bomb 21, cross 28. For example, a colour 2 row blaster fulfils
                // recipe 16, as well as the catch-all recipe listed for its type.
                switch (specialTile.Type)
                {
                    case SpecialTileType.ColumnBlaster:
                        {
                            return recipeType == Recipe.RecipeType.RecipeTypeSpecialTileMin || (recipeNumber-7 == (int)TileColor() );
                        }

                    case SpecialTileType.RowBlaster:
                        {
                            return recipeType == Recipe.RecipeType.RecipeTypeSpecialTile4ColumnAny || (recipeNumber - 14 == (int)TileColor());
                        }

                    case SpecialTileType.Bomb:
                        {
                            return recipeType == Recipe.RecipeType.RecipeTypeSpecialTile4SquareAny || (recipeNumber - 21 == (int)TileColor());
                        }

                    case SpecialTileType.CrossBlaster:
                        {
                            return recipeType == Recipe.RecipeType.RecipeTypeSpecialTile5CrossAny || (recipeNumber - 28 == (int)TileColor());
                        }

                    case SpecialTileType.TypeDestroyer:
                        {
                            // The type destroyer has no colour variants and fulfils only
                            // RecipeTypeSpecialTile5Row.
                            return recipeType == Recipe.RecipeType.RecipeTypeSpecialTile5Row;
                        }

                    default:
                        {
                            return false;
                        }
                }
			}

            /// <summary>
            /// Mirrors the outer TileColor, so the offset checks compare against Color.None for a
            /// type destroyer.
            /// </summary>
            private Tile.Color TileColor()
            {
                switch (message.specialType)
                {
                    case SpecialTileType.TypeDestroyer:
                        return Tile.Color.None;
                }

                return message.tileColor;
            }
        }
	}
}
