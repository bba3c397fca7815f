/*
 * Builds the arm animations for a blaster special tile and plays its sound. MakeBoardAnimations
 * picks which of the supplied target positions get an arm from the blaster type and calls
 * MakeObject once per arm. MakeObject works out each arm's rotation from its direction, then
 * starts ShowBlasterAfterDelay on the starting slot. After the delay, that coroutine loads the
 * colour-keyed center, arm and squish prefabs as children of the slot. StartAnimation and Destroy
 * do nothing, because the work is already scheduled at creation. ShouldDestroy follows the loaded
 * arm's BlasterController, or the arm-load flag when no controller has been stored.
 */
using Belsavel.Core;
using Belsavel.Puzzle;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Game
{
	public class BoardAnimationBlaster : IBoardAnimation
	{
		public const		string	    SFX_BLASTER_ACTIVATE	= "sfx_board_special_blaster.wav";
		public enum			BlasterAnimationType { Column, Row, Cross }
		private				BlasterController _blasterControl;
		public static readonly	float	animationDistanceDelay	= 0.05f;
		/// <summary>
		/// Frame at which the current burst of blaster sounds began; shared by every blaster
		/// through PlaySound throttling.
		/// </summary>
		private static			int _frameCount;
		/// <summary>
		/// Number of extra blaster sounds requested since _frameCount; shared by every blaster and
		/// reset when a new burst starts.
		/// </summary>
		private static			int _soundsPlayed;
		
		private Tile.Color tileColor;

		/// <summary>
		/// Only the first arm of a call carries these two flags, so the center effects spawn once
		/// per blast rather than once per arm.
		/// </summary>
		private bool _playCenterParticle;
		private bool _playCenterSquishParticle;
		/// <summary>
		/// Set when the arm prefab load has either succeeded or failed; ShouldDestroy falls back to
		/// it while no BlasterController is stored.
		/// </summary>
		private bool _armLoaded;
		
		public BoardAnimationBlaster() {}
		
		/// <summary>
		/// Cross reads targets 0 to 3, Column reads 2 and 3, and Row reads 0 and 1, so targets
		/// needs at least four entries for Cross or Column and two for Row. Whatever the type, all
		/// arms share the same delay and colour.
		/// </summary>
		public static List<IBoardAnimation> MakeBoardAnimations(TileSlot startingSlot, List<Vector3> targets, BlasterAnimationType type, Tile.Color tileColor, float delay, bool playCenterParticle, bool playCenterSquishParticle)
		{
			List<IBoardAnimation> boardAnimations = new List<IBoardAnimation>();

			switch(type)
			{
			case BlasterAnimationType.Cross:
			{
				boardAnimations.Add(MakeObject(startingSlot,targets[0],type, tileColor, delay, playCenterParticle, playCenterSquishParticle));
				boardAnimations.Add(MakeObject(startingSlot, targets[1], type, tileColor, delay, false, false));
				boardAnimations.Add(MakeObject(startingSlot, targets[2], type, tileColor, delay, false, false));
				boardAnimations.Add(MakeObject(startingSlot, targets[3], type, tileColor, delay, false, false));
				break;
			}
			case BlasterAnimationType.Column:
			{
				boardAnimations.Add(MakeObject(startingSlot, targets[2], type,  tileColor, delay, playCenterParticle, playCenterSquishParticle));
				boardAnimations.Add(MakeObject(startingSlot, targets[3], type,  tileColor, delay, false, false));
				break;
			}
			case BlasterAnimationType.Row:
			{
				boardAnimations.Add(MakeObject(startingSlot, targets[0], type, tileColor, delay, playCenterParticle, playCenterSquishParticle));
				boardAnimations.Add(MakeObject(startingSlot, targets[1], type, tileColor, delay, false, false));
				break;
			}
			}
			
			// One sound coroutine is started per call, however many arms were created.
			startingSlot.StartCoroutine(PlayBlasterSound(type, delay));

						
			return boardAnimations;
		}

		private static IEnumerator PlayBlasterSound(BlasterAnimationType type, float delay)
		{
			// Delay
			yield return new WaitForSeconds(delay);
			
			// Throttles bursts. For example, a first call resolving at frame 100 (dist ≥ 10)
			// resets the count to 0 and plays. Calls at frames 101 to 109 raise the count to 1, 2
			// and 3 and still play, and a fourth one in that window reaches 4 and is skipped. A
			// call at frame 110 starts a new burst.
			int dist = Mathf.Abs(Time.frameCount - _frameCount);
			
			if(dist < 10){
				_soundsPlayed++;
			} else {
				_soundsPlayed = 0;
				_frameCount = Time.frameCount;
			}
			
			if (_soundsPlayed > 3)
				yield break;

			// Sound
			Audio.AudioController audioController = Audio.AudioController.Instance as Audio.AudioController;
			audioController.PlaySFX(SFX_BLASTER_ACTIVATE);
		}
		
		static BoardAnimationBlaster MakeObject(TileSlot startingSlot, Vector3 destinationPosition, BlasterAnimationType type, Tile.Color tileColor, float delay, bool playCenterParticle, bool playCenterSquishParticle)
		{
			Vector3 originOfFire = startingSlot.WorldPosition();
			float rotation = 0.0f;
			// The x tests come first, so a target that differs in both x and y gets a horizontal
			// rotation. Left gives 0, right 180, above 270 and below 90. A target at the origin
			// itself keeps 0. For example, origin (0,0) and destination (3,0) give 180.
			if(destinationPosition.x < originOfFire.x)
			{
				rotation = 0.0f;
			}
			else if(destinationPosition.x > originOfFire.x)
			{
				rotation = 180.0f;
			}
			else if(destinationPosition.y > originOfFire.y)
			{
				rotation = 270.0f;
			}
			else if(destinationPosition.y < originOfFire.y)
			{
				rotation = 90.0f;
			}

			BoardAnimationBlaster obj = new BoardAnimationBlaster();

			obj.tileColor = tileColor;
			obj._playCenterParticle = playCenterParticle;
			obj._playCenterSquishParticle = playCenterSquishParticle;
			// The object is returned before anything is loaded; its fields are filled later by the
			// coroutine and the loader callbacks.
			startingSlot.StartCoroutine(ShowBlasterAfterDelay(obj, startingSlot, rotation, destinationPosition, delay));
			
			return obj;
		}
		
		static IEnumerator ShowBlasterAfterDelay(BoardAnimationBlaster obj, TileSlot startingSlot, float rotation, Vector3 destinationPosition, float delay)
		{
			yield return new WaitForSeconds(delay);

			TileToPrefabMapMessage tilePrefabs = AppConstants.Instance.TilePrefabs;

			string prefabName = null;

			// The center effect
			if (obj._playCenterParticle)
			{
				string centerPrefabName = null;
				// On a miss the out name stays null, and that null is what is handed to the
				// loader.
				tilePrefabs.blasterExplodeCenterParticles.data.TryGetValue((int)obj.tileColor, out centerPrefabName);

				PrefabLoader.InstantiateOnObject(startingSlot.gameObject, centerPrefabName, delegate(GameObject loadedCenter) {
					loadedCenter.transform.localRotation = Quaternion.identity;
					loadedCenter.transform.Rotate(0.0f, 0.0f, 0.0f);
					loadedCenter.transform.localScale = new Vector3(1,1,1);
				});
			}

			
			tilePrefabs.blasterExplodeArmParticles.data.TryGetValue((int)obj.tileColor, out prefabName);
			
			// The rotation is applied about z after resetting the local rotation, so the arm faces
			// along its direction relative to the slot. The fourth argument is the failure
			// callback, which still marks the arm as loaded so ShouldDestroy can finish.
			PrefabLoader.InstantiateOnObject(startingSlot.gameObject, prefabName, delegate(GameObject loadedObject) {
				obj._blasterControl = loadedObject.GetComponent<BlasterController>();
				obj._armLoaded = true;
				obj._blasterControl.targetPosition = destinationPosition;

				loadedObject.transform.localRotation = Quaternion.identity;
				loadedObject.transform.Rotate(0.0f,0.0f,rotation);
				loadedObject.transform.localScale = new Vector3(1,1,1);
			}, null, delegate() {
				// No arm for this colour, or its prefab failed to load: nothing will play.
				obj._armLoaded = true;
			});


			// The squish distance particle effect
			if(obj.tileColor != Tile.Color.None && obj._playCenterSquishParticle)
			{
				string centerSquishPrefabName = null;
				tilePrefabs.blasterSquishCenterParticles.data.TryGetValue((int)obj.tileColor, out centerSquishPrefabName);
				PrefabLoader.InstantiateOnObject(startingSlot.gameObject, centerSquishPrefabName);
			}
		}

		/// <summary>
		/// Returns false until the arm load resolves. After a successful load it returns the
		/// controller's shouldCleanup; after a failed load it returns _armLoaded, which is true.
		/// </summary>
		public bool ShouldDestroy()
		{
			if(_blasterControl != null)
			{
				return _blasterControl.shouldCleanup;
			}

      return _armLoaded;
		}
		
		public void StartAnimation()
		{
			
			
		}

    public void Destroy()
    {
    }
  }
}
