/*
 * Puts a fork visual on every slot of a match, fades them all, and ends with an effect on the
 * starting slot. The "boost_fork" prefabs are loaded one at a time: each load callback stores its
 * Animator, moves the fork onto its slot and only then requests the next index. After the last
 * fork, DelayForFade waits one second and fires "Fade" on every stored Animator. Separately,
 * StartAnimation waits animationDuration, marks the animation done and spawns
 * "rainbow_destination_activate" on the starting slot.
 */
using Belsavel.Core;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using Belsavel.Puzzle;
using Belsavel.Audio;

namespace Belsavel.Game
{
	public class BoardAnimationBoostTypeDestroyer : MonoBehaviour, IBoardAnimation
	{
		public static readonly	float					animationDuration	= 1.5f;
		private static readonly	float					_preFadeTime		= 1.0f;
		private					bool					doneAnimating		= false;
		private					TileSlot				_startingSlot;
		private					List<Animator>			_animators			= new List<Animator>();
		
		public BoardAnimationBoostTypeDestroyer() {}
		
		public static List<IBoardAnimation> MakeBoardAnimations(List<TileSlot> slotsInMatch, TileSlot startingSlot)
		{
			GameObject boostFork = new GameObject("BoostFork");
			BoardAnimationBoostTypeDestroyer boosterAnim = boostFork.AddComponent<BoardAnimationBoostTypeDestroyer> ();
			boosterAnim._startingSlot = startingSlot;

			// Index 0 is read inside the callback, so slotsInMatch must hold at least one slot.
			boosterAnim.CreateForkForIndex(0, slotsInMatch);

			List<IBoardAnimation> boardAnimations = new List<IBoardAnimation>();
			boardAnimations.Add (boosterAnim);
			return boardAnimations;
		}

		/// <summary>
		/// The chain keeps _animators in slot order. For example, with three slots, fork 0 loads
		/// and requests 1, fork 1 requests 2, and fork 2 starts the fade.
		/// </summary>
		public void CreateForkForIndex(int i, List<TileSlot> slotsInMatch)
		{
			PrefabLoader.InstantiateOnObject(gameObject, "boost_fork", delegate(GameObject loadedObject)
			{
				_animators.Add(loadedObject.GetComponent<Animator>());
				TileSlot slot = slotsInMatch[i];
				loadedObject.transform.position = slot.WorldPosition();

				if (i < slotsInMatch.Count -1)
				{
					CreateForkForIndex(i + 1, slotsInMatch);
				}
				else
				{
					StartCoroutine(DelayForFade());
				}
			});
		}

		private IEnumerator DelayForFade()
		{
			// This timer starts when the last fork loads, not at StartAnimation, so the fade may
			// come before or after the done flag depending on load time.
			yield return new WaitForSeconds(_preFadeTime);

			for (int i = 0; i < _animators.Count; ++i)
			{
				_animators[i].SetTrigger("Fade");
			}
		}
		
		private IEnumerator DelayForAnimation()
		{
			yield return new WaitForSeconds(animationDuration);
			doneAnimating = true;
			
			PrefabLoader.InstantiateOnObject(_startingSlot.gameObject, "rainbow_destination_activate");
		}
		
		public bool ShouldDestroy()
		{
			return doneAnimating;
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
