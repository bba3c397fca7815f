/*
 * A secondary tile property that shows a coloured replay-event token on a tile and, when the tile
 * is matched, sends a flying token to the game controller. SetupGameObject creates a child object
 * and loads the token prefab asynchronously. Its callback removes the previous primary property's
 * visuals, applies the token material and picks the mesh for the tile's colour. The token matches,
 * falls, swaps and can be removed, but it is not reshuffled. It holds no message: SetupWithMessage
 * ignores its input and MessageCopy returns null.
 */
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Game
{
	public class TileSecondaryPropertyReplayEventToken : ITileSecondaryProperty
	{
		public GameObject gameObject = null;

		MeshFilter _meshFilter = null;
		
		protected MeshRenderer _renderer = null;
		/// <summary>
		/// Found lazily among gameObject's children and then cached. It stays null until
		/// SetupGameObject has created gameObject.
		/// </summary>
		protected MeshRenderer Renderer
		{
			get
			{
				if (_renderer == null && gameObject != null)
				{
					_renderer = gameObject.GetComponentInChildren<MeshRenderer>();
				}
				return _renderer;
			}
		}

		private IRecipeIngredient _recipeIngredient;

		public TileSecondaryPropertyType PropertyType()
		{
			return TileSecondaryPropertyType.ReplayEventToken;
		}

		/// <summary>
		/// Created on first access, so this token always contributes a RecipeIngredientNoMatch.
		/// </summary>
		public IRecipeIngredient RecipeIngredient
		{
			get
			{
				if (_recipeIngredient == null)
				{
					_recipeIngredient = new RecipeIngredientNoMatch();
				}
				return _recipeIngredient;
			}
		}

		public void SetupWithMessage(ProtobufMessage msg)
		{
		}

		public void SetupGameObject(Tile parent, ITileProperty previousPrimaryProperty)
		{
			// Removes any earlier token object first, so repeated setup does not stack objects.
			DestroyGameObject(false, false, false);
			
			gameObject = new GameObject();
			parent.tileBehaviour.AddChild(gameObject.transform, false);
			
			string prefabName = "replay_event_token";
			// The previous primary property is destroyed only inside this callback, so it stays
			// visible until the token prefab has loaded.
			AppPrefabLoader.InstantiateOnObject(gameObject, prefabName, delegate(GameObject loadedObject)
			{
				// Destroy the primary prop
				if(previousPrimaryProperty != null)
				{
					previousPrimaryProperty.DestroyGameObject(false, false, false);
				}
				
				_meshFilter = loadedObject.GetComponentInChildren<MeshFilter>();
				MaterialLoader.LoadMaterialWithRenderer("replay_event_token_material", Renderer, null);
				
				UpdateMeshForColor(parent.TileColor);
			});
		}
		
		public void DestroyGameObject(bool shouldScore = false, bool isRecipe = false, bool isBlastRemoval = false)
		{
			if (gameObject == null)
			{
				return;
			}
			GameObject.Destroy(gameObject);
			gameObject = null;
		}

		public ProtobufMessage MessageCopy()
		{
			return null;
		}

		public bool UpdateWithMatch(Tile t, MatchedTiles match, float delay)
		{
			// Sends the token's world position and the colour's flying image to the controller
			// with amount 0. gameObject must exist at this point. The method always returns true.
			AppGameController.Instance.AddFlyingReplayEventTokenAmount(gameObject.transform.position, FlyingTokenImageForColor(t.TileColor), 0);
			return true;
		}
		
		public void UpdateWithAdjacentMatch(Tile removedTile, float delay)
		{
		}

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
			return true;
		}
		
		public bool AffectedByBoost(BonusType bonusType)
		{
			return true;
		}
		
		public bool AffectedBySpecialTileType(SpecialTileType specialTileType)
		{
			return true;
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

		public int AffectedBySpreadableWithPriority()
		{
			return 0;
		}

		/// <summary>
		/// Returns null, so this token supplies no tile types for quest counts.
		/// </summary>
		public List<Tile.TileType> TypesForQuestCounts()
		{
			return null;
		}
		
		void UpdateMeshForColor(Tile.Color color)
		{
			// Skips loading the mesh while there is no MeshRenderer, for example before the prefab
			// has loaded.
			if (Renderer == null)
			{
				return;
			}
			
			string meshName = MeshForColor(color);
			MeshLoader.LoadMeshOnObjectWithMeshFilter(gameObject, meshName, _meshFilter, null);
		}

		/// <summary>
		/// Maps Color1 to Color6 to per-colour mesh names. Any other colour yields an empty name.
		/// </summary>
		static string MeshForColor(Tile.Color color)
		{
			switch (color)
			{
				case Tile.Color.Color1: return "replay_event_token_red_quad_geo";
				case Tile.Color.Color2: return "replay_event_token_yellow_quad_geo";
				case Tile.Color.Color3: return "replay_event_token_blue_quad_geo";
				case Tile.Color.Color4: return "replay_event_token_orange_quad_geo";
				case Tile.Color.Color5: return "replay_event_token_green_quad_geo";
				case Tile.Color.Color6: return "replay_event_token_purple_quad_geo";
				default: return string.Empty;
			}
		}
		
		/// <summary>
		/// Same colour mapping as MeshForColor, but yields the image file for the flying token.
		/// </summary>
		private static string FlyingTokenImageForColor(Tile.Color color)
		{
			switch (color)
			{
				case Tile.Color.Color1: return "replay_event_token_red.png";
				case Tile.Color.Color2: return "replay_event_token_yellow.png";
				case Tile.Color.Color3: return "replay_event_token_blue.png";
				case Tile.Color.Color4: return "replay_event_token_orange.png";
				case Tile.Color.Color5: return "replay_event_token_green.png";
				case Tile.Color.Color6: return "replay_event_token_purple.png";
				default: return string.Empty;
			}
		}
	}
}
