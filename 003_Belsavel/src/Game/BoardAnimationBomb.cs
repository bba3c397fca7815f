/*
 * Creates a single bomb explosion animation on a slot. MakeBoardAnimations starts a delayed sound
 * and one animation object, whose coroutine waits for the delay and then spawns the colour-keyed
 * explosion prefab, scaled in x and y, under the slot. ShouldDestroy turns true once
 * animationDuration has passed since animationStartTime. That time is first set to the expected
 * spawn time and then reset when the coroutine actually spawns the effect.
 */
using Belsavel.Core;
using Belsavel.Puzzle;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Game
{
	public class BoardAnimationBomb : IBoardAnimation
	{		
		public const    string      SFX_BOMB_ACTIVATE   = "sfx_board_special_bomb.wav";
		/// <summary>
		/// Time from which animationDuration is counted; written at creation and again when the
		/// effect is spawned.
		/// </summary>
		public          float       animationStartTime;
		public readonly static float animationDuration  = 0.10f;
		
		private static int _frameCount;
		private static int _soundsPlayed;

		private Tile.Color tileColor;
		
		public BoardAnimationBomb() {}
		
		public static List<IBoardAnimation> MakeBoardAnimations(TileSlot slot, Tile.Color tileColor, float delay, float scale = 1f)
		{
			slot.StartCoroutine(PlayBombSound(delay));

			List<IBoardAnimation> boardAnimations = new List<IBoardAnimation>();
			boardAnimations.Add(MakeObject(slot, tileColor, delay, scale));
			return boardAnimations;
		}
		
		private static IEnumerator PlayBombSound(float delay){
			// Delay
			yield return new WaitForSeconds(delay);

			// Sound
			Audio.AudioController audioController = Audio.AudioController.Instance as Audio.AudioController;
			// Passes a limit of one instance per second, so bombs going off together are not each
			// heard.
			audioController.PlaySFXNoOverlap(SFX_BOMB_ACTIVATE, maxInstancesPerSec:1);
		}
		
		static BoardAnimationBomb MakeObject(TileSlot slot, Tile.Color tileColor, float delay, float scale)
		{
			BoardAnimationBomb obj = new BoardAnimationBomb();
			obj.tileColor = tileColor;
			// Example: with delay 0.3 at Time.time 10, the start is 10.3, so ShouldDestroy stays
			// false until after 10.4 even before the coroutine runs.
			obj.animationStartTime = Time.time + delay;
			slot.StartCoroutine(ShowBombAfterDelay(obj, slot, delay, scale));
			
			return obj;
		}
		
		static IEnumerator ShowBombAfterDelay(BoardAnimationBomb obj, TileSlot slot, float delay, float scale)
		{
			yield return new WaitForSeconds(delay);
			
			TileToPrefabMapMessage tilePrefabs = AppConstants.Instance.TilePrefabs;
			string prefabName = null;
			tilePrefabs.bombExplodeParticles.data.TryGetValue((int)obj.tileColor, out prefabName);
			
			PrefabLoader.InstantiateOnObject(slot.gameObject, prefabName, delegate(GameObject loadedObject) 
			{
				loadedObject.transform.localRotation = Quaternion.identity;
				loadedObject.transform.Rotate(0.0f, 0.0f, 0.0f);
				// Only x and y take the scale; z stays 1.
				loadedObject.transform.localScale = new Vector3(scale, scale, 1);
			});

			// Reset after the load request is issued; the loader's callback may run later than
			// this.
			obj.animationStartTime = Time.time;
		}
		
		public bool ShouldDestroy()
		{
			return (Time.time - animationStartTime) > animationDuration;
		}
		
		public void StartAnimation()
		{

		}

        public void Destroy()
        {
        }
	}
}
