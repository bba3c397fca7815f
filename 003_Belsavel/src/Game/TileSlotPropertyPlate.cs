/*
 * A slot property that draws a plate under a tile, with the plate level held in message.count.
 * CreateGameObject takes a "Plate" object and loads the plate prefab asynchronously. The load
 * callback keeps the prefab instance, loads the material and picks the mesh for the current count.
 * Matches never remove the plate, and every tile interaction check returns true, so it blocks
 * nothing. FulfillsPlateType compares a requested level with count. DestroyGameObject cancels the
 * load request and hands both objects back to their destroy or pool helpers.
 */
using Belsavel.Audio;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Core.Utils;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Game
{
	public class TileSlotPropertyPlate : TileSlotProperty
	{
		public enum PlateType
		{
			PlateTypeNormal = 1,
			PlateTypeSilver = 2,
			PlateTypeGold = 3,
			PlateTypeHoliday = 4,
		}

		public TileSlotPropertyPlateMessage message;

		MeshFilter _meshFilter = null;
		IPrefabLoadRequest _prefabLoader;

		List<string> _meshNames;

		/// <summary>
		/// The order follows the PlateType numbering, so index count - 1 gives that level's mesh:
		/// count 3 picks plate_gold_quad_geo. A subclass may override this list.
		/// </summary>
		public virtual List<string> MeshNames
		{
			get
			{
				if (_meshNames == null)
				{
					_meshNames = new List<string>()
					{
						"plate_normal_quad_geo",
						"plate_silver_quad_geo",
						"plate_gold_quad_geo",
						"plate_xmas_quad_geo",
					};
				}
				return _meshNames;
			}
		}
	
		MeshRenderer _renderer = null;

		/// <summary>
		/// Looked up lazily in the loaded prefab and put on the "Plate" sorting layer on first
		/// lookup. It stays null until the load callback sets _prefabGameObject.
		/// </summary>
		MeshRenderer Renderer
		{
			get
			{
				if (_renderer == null && _prefabGameObject != null)
				{
					_renderer = _prefabGameObject.GetComponentInChildren<MeshRenderer>();
					if (_renderer != null)
					{
						_renderer.sortingLayerName = "Plate";
					}
				}
				return _renderer;
			}
		}

		public override List<TileSlotPropertyType> BlockedTileSlotPropertyTypes
		{
			get
			{
				return null;
			}
		}

		public override TileSlotPropertyType PropertyType
		{
			get
			{
				return TileSlotPropertyType.PlateBack;
			}
		}

		public override void SetupWithMessage(ProtobufMessage msg)
		{
			// msg must be a TileSlotPropertyPlateMessage, or the cast throws.
			message = new TileSlotPropertyPlateMessage((TileSlotPropertyPlateMessage)msg);
		}
		
		public override void CreateGameObject()
		{			
			gameObject = GameObjectUtil.GetGameObjectWithName("Plate");
			
			_prefabLoader = AppPrefabLoader.InstantiateOnObject(gameObject, "plate", delegate(GameObject loadedObject)
			{
				_prefabGameObject = loadedObject;
				_meshFilter = _prefabGameObject.GetComponentInChildren<MeshFilter>();
				MaterialLoader.LoadMaterialWithRenderer(MaterialName(), Renderer, null);

				UpdateMeshForCount();
			});
		}
		
		public override ProtobufMessage MessageCopy()
		{
			return new TileSlotPropertyPlateMessage(message);
		}
		
		public override bool UpdateWithMatch(TileSlot slot, MatchedTiles match)
		{
			return false;
		}
		
		public override bool ShouldBeRemoved()
		{
			return false;
		}
		
		public override void DestroyGameObject(bool isRecipe, bool shouldScore)
		{
			if (gameObject == null)
			{
				return;
			}

			// The load request may still be pending if the plate is destroyed soon after creation,
			// so it is cancelled before the objects are released.
			if (_prefabLoader != null)
			{
				_prefabLoader.Cancel();
			}
			
			PrefabLoader.DestroyObject(_prefabGameObject, "plate", Model.Instance.ObjectPoolLimits);
			_prefabGameObject = null;
			
			GameObjectUtil.DestroyOrAddToObjectPool(gameObject);
			gameObject = null;
			
			// won't show points on instant clear plates 
			if (shouldScore)
			{
				ScoreCalculator.TriggerScoreUpdatedForType(ScoreCalculator.ScoreType.PropertyRemoval);
			}

			gameObject = null;
		}
		
		public override bool TileAffectsAdjacentMatch(TileSlot adjacentMatchSlot)
		{
			return true;
		}
		
		public override bool TileAffectedByAdjacentMatch()
		{
			return true;
		}

		public override bool TileAffectedBySpecialSwapType(SpecialSwapType swapType)
		{
			return true;
		}
		
		public override bool TileAffectedBySpecialTileType(SpecialTileType specialTileType)
		{
			return true;
		}

		public override bool TileCanBeUpdatedWithMatch(TileSlot slot, MatchedTiles match)
		{
			return true;
		}
		
		public override bool TileCanFall(Tile tile)
		{
			return true;
		}
		
		public override bool TilesCanBeSwapped(Tile tile, Tile otherTile)
		{
			return true;
		}
		
		public override bool CanMatch()
		{
			return true;
		}
		
		public override bool TileReshufflable()
		{
			return true;
		}

		public override void PlayRemovalParticles(GameObject parent)
		{
		}
		
		public override bool CanBeTargetedByBoss()
		{
			return true;
		}

		public override bool TileTriggeredByEndGameBonus()
		{
			return true;
		}
		
		public override bool CanBeTargetedByPinata()
		{
			return true;
		}
		
		public override bool CanBeTargetedBySplitter()
		{
			return true;
		}
		
		public override bool CanBeTargetedBySpreadable()
		{
			return true;
		}

		public override bool PrioritizedForFirework()
		{
			return true;
		}

		public override Tile.TileType TypeForQuestCounts()
		{
			return Tile.TileType.TileTypeNone;
		}

		public override bool FulfillsPlateType(int plateType)
		{
			// True only when the level equals the requested value, so a gold plate (count 3)
			// fulfills 3 but not 2.
			return message.count == plateType;
		}

		/// <summary>
		/// Waits delay seconds, then runs TriggerUpdate.
		/// </summary>
		IEnumerator TriggerUpdateAfterDelay(float delay, bool shouldUpdateMaterial, bool shouldPlayParticle)
		{
			yield return new WaitForSeconds(delay);
			TriggerUpdate(shouldUpdateMaterial, shouldPlayParticle);
		}

		/// <summary>
		/// Optionally refreshes the mesh and runs PlayRemovalParticles, which does nothing in this
		/// class. It then always plays the goop sound without overlap.
		/// </summary>
		void TriggerUpdate(bool shouldUpdateMaterial, bool shouldPlayParticle)
		{
			if (shouldUpdateMaterial)
			{
				UpdateMeshForCount();
			}

			if (shouldPlayParticle)
			{
				PlayRemovalParticles(gameObject);
			}

			AudioController.Instance.PlaySFXNoOverlap("sfx_board_obstacle_goop.wav", 10, 1);
		}

		public void UpdateMeshForCount()
		{
			// Returns early until the prefab has loaded and has a MeshRenderer.
			if (Renderer == null)
			{
				return;
			}
			
			// A count of 0 or less leaves the loaded mesh as it is. A positive count must stay
			// within MeshNames.Count to index the list.
			if (message.count > 0)
			{
				MeshLoader.LoadMeshOnObjectWithMeshFilter(_prefabGameObject, MeshNames[message.count - 1], _meshFilter, null);
			}
		}
		
		public string MaterialName()
		{
			return "plate_textures_material";
		}
	}
}
