/*
 * Shows the tile-remover boost over a slot. MakeBoardAnimations creates a host object offset from
 * the slot and loads "boost_spoon" under it. When that load finishes, it moves every MeshRenderer
 * under the slot's tile onto the "TutorialOverlay" sorting layer. It also schedules the sound on
 * the slot 0.75 s later. StartAnimation only runs the one-second timer that ShouldDestroy reads,
 * and Destroy removes the host object.
 */
using Belsavel.Core;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using Belsavel.Puzzle;
using Belsavel.Audio;

namespace Belsavel.Game
{
    public class BoardAnimationBoostTileRemover : MonoBehaviour, IBoardAnimation
    {
		public const	string	SFX_TILE_REMOVE_ACTIVATE = "sfx_board_boost_piece.wav";

		public static readonly  float   animationDuration   = 1.0f;
        private bool                    _doneAnimating      = false;

        public BoardAnimationBoostTileRemover() {}

        public static List<IBoardAnimation> MakeBoardAnimations(TileSlot slot)
        {
            GameObject boostFork = new GameObject("BoostSpoon");
            // The visual sits 0.4 right and 1.2 up from the slot centre.
            boostFork.transform.position = slot.WorldPosition() + new Vector3(0.4f, 1.2f, 0);
            BoardAnimationBoostTileRemover boosterAnim = boostFork.AddComponent<BoardAnimationBoostTileRemover>();

            PrefabLoader.InstantiateOnObject(boostFork, "boost_spoon", delegate(GameObject loadedObject) {
				// Runs when the prefab finishes loading, so the slot must still hold a tile at
				// that moment.
				foreach (MeshRenderer mr in slot.TileObject.tileBehaviour.GetComponentsInChildren<MeshRenderer>())
				{
					mr.sortingLayerName = "TutorialOverlay";
				}
			});

			// Started at creation on the slot, so the sound timing does not depend on when
			// StartAnimation is called.
			slot.StartCoroutine( PlayTileRemoveSound(0.75f));
            List<IBoardAnimation> boardAnimations = new List<IBoardAnimation>();
            boardAnimations.Add(boosterAnim);

            return boardAnimations;
        }

		private static IEnumerator PlayTileRemoveSound(float delay)
		{
			// Delay
			yield return new WaitForSeconds(delay);
			
			// Sound
			Audio.AudioController audioController = Audio.AudioController.Instance as Audio.AudioController;
			audioController.PlaySFXNoOverlap(SFX_TILE_REMOVE_ACTIVATE, maxInstancesPerSec:1);
		}

        private IEnumerator DelayForAnimation()
        {
            yield return new WaitForSeconds(animationDuration);
            // Completion is pure elapsed time; nothing here checks the spoon's own animation.
            _doneAnimating = true;            
        }

        public bool ShouldDestroy()
        {
            return _doneAnimating;
        }

        public void StartAnimation()
        {
            StartCoroutine(DelayForAnimation());
        }

        public void Destroy()
        {
            Destroy(gameObject);
        }
    }
}
