/*
 * Plays the rainbow effects of a type-destroyer special tile swap. PlayRainbowActivateOnTileSlot
 * shows the activation effect on a slot holding such a tile and keeps the effect objects in a list
 * shared by all instances. Each instance made by MakeObject flies a rainbow trail to a destination
 * slot and, if it is given a special type, turns the tile there into that special. Destroy returns
 * every effect in the shared list to the pool, including effects started for other instances.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Audio;
using Belsavel.UI;

namespace Belsavel.Game
{
	public class BoardAnimationSpecialSwapTypeDestroyer : MonoBehaviour, IBoardAnimation
	{
		public static readonly float animationDuration = 0.6f;
		
		private bool _typeChanged;
		private SpecialTileType _specialTileType;

        private TileSlot _destinationSlot;

	    private AnimationBezierCurve _animation;
		
        private static List<GameObject> _rainbowMeshes = new List<GameObject>();
        
        public static void PlayRainbowActivateOnTileSlot(TileSlot slot)
        {
            // Only a tile whose primary property is a special of type TypeDestroyer gets the
            // effect.
            TilePrimaryPropertySpecial specialTile = slot.TileObject.PrimaryProperty as TilePrimaryPropertySpecial;
            if(specialTile.specialTile.Type == SpecialTileType.TypeDestroyer) {
                Tile rainbowTile = slot.TileObject;
                PrefabLoader.InstantiateOnObject(slot.gameObject, "rainbow_activate", 
                    delegate(GameObject loadedObject) {
                        
                        PrefabLoader.InstantiateOnObject(slot.gameObject, "rainbow_origin_activate");
                        S8Mesh mesh = loadedObject.GetComponent<S8Mesh>();
                        mesh.ResetAndPlay();

                        // Only the rainbow tile itself, when it is still in the slot as the effect appears.
                        if(slot.TileObject == rainbowTile && (rainbowTile.tileBehaviour != null)) {
                            // Moves the tile's view to x = float.MaxValue, far out of view, while
                            // the effect plays. This is skipped when another tile has taken the
                            // slot since the load started.
                            slot.TileObject.tileBehaviour.transform.position = new Vector3(float.MaxValue, 0, 0);
                        }
                        
                        _rainbowMeshes.Add(loadedObject);

                    });
            }
        }

		public static BoardAnimationSpecialSwapTypeDestroyer MakeObject(Vector3 startPosition, TileSlot destinationSlot, SpecialTileType specialTileType)
		{
			GameObject animationObject = new GameObject("FlyingSpecialSwap");
			animationObject.AddComponent(typeof(BoardAnimationSpecialSwapTypeDestroyer));
			animationObject.AddComponent(typeof(AnimationBezierCurve));
		    animationObject.transform.position = startPosition;

            PrefabLoader.InstantiateOnObject(animationObject, AssetRegistry.Instance.GetAssetName("RAINBOW_TRAIL"), null);

            // behaviour
		    BoardAnimationSpecialSwapTypeDestroyer ret = animationObject.GetComponent<BoardAnimationSpecialSwapTypeDestroyer>();
			ret._specialTileType = specialTileType;
			ret._destinationSlot = destinationSlot;
		    ret._animation = animationObject.GetComponent<AnimationBezierCurve>();
			return ret;
		}

		public bool ShouldDestroy()
		{
			if (!_typeChanged) return false;
			return true;
		}
		
		public void StartAnimation()
		{
			_typeChanged = false;
			// The flight and the wait in ChangeType both use animationDuration, so the type
			// changes as the trail arrives.
			_animation.StartAnimation(_destinationSlot.transform.position, animationDuration, 0);
            AudioController.Instance.PlaySFXNoOverlap("sfx_board_special_colorclear.wav");
			StartCoroutine(ChangeType());
		}

		private IEnumerator ChangeType()
		{
			yield return new WaitForSeconds(animationDuration);
			
            PrefabLoader.InstantiateOnObject(_destinationSlot.gameObject, "rainbow_destination_activate");

			// With SpecialTileType.None nothing changes and the flag is set after 0.6 s. Otherwise
			// the tile keeps its colour but gets a new special property, and the extra 1 s wait
			// makes the total 1.6 s.
			if (_specialTileType != SpecialTileType.None)
			{
				var specialMessage = new TilePrimaryPropertySpecialMessage();
				specialMessage.tileColor = _destinationSlot.TileObject.TileColor;
				specialMessage.specialType = _specialTileType;

				TilePrimaryPropertySpecial special = new TilePrimaryPropertySpecial();
				special.SetupWithMessage (specialMessage);
                _destinationSlot.TileObject.PrimaryProperty = special;

                yield return new WaitForSeconds(1);
			}

            _typeChanged = true;
        }
        
        public void Destroy()
		{
            // The list is static, so this pools the meshes from every
            // PlayRainbowActivateOnTileSlot call so far and empties the list for the next swap.
            for (int i = 0; i < _rainbowMeshes.Count; ++i)
            {
                ObjectPool.Instance.AddObject(_rainbowMeshes[i], "rainbow_activate");
            }
            _rainbowMeshes.Clear();

			UnityEngine.Object.Destroy (gameObject);
		}
	}
}
