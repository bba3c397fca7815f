/*
 * Animates a piece jumping from a start position onto a slot, with an optional squeeze on landing.
 * MakeObject creates a host with this component, an AnimationJump and, when asked, an
 * AnimationSqueeze. It loads "jumping_piece" under the host, applies the named material to its
 * first child MeshRenderer and picks a random jump time. StartAnimation launches the jump and
 * WaitAnimation, which fires the landed callback, runs the squeeze, sets the completion flag
 * ShouldDestroy reads, and then fires the done callback.
 */
using Belsavel.Core;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
	public class BoardAnimationJump : MonoBehaviour, IBoardAnimation
	{
		/// <summary>
		/// The jump duration is drawn between these bounds for each piece, so pieces launched
		/// together land at different times.
		/// </summary>
		private const	float		JUMP_DURATION_RANGE_MIN		= 0.5f;
		private	const	float		JUMP_DURATION_RANGE_MAX		= 0.8f;
		private	const	float   	SQUEEZE_DURATION			= 0.5f;
	
		private bool					_animationComplete		= false;
		private TileSlot				_destinationSlot;
		private AnimationJump			_animation;			
		private float					_jumpDuration;
		private AnimationSqueeze		_animationSqueeze;
		private float					_squeezeDuration;
		private bool					_rotate;

		private float                   _jumpHeight;
		private System.Action<GameObject> _animationDoneCallback;
		private System.Action<GameObject> _landedCallback;
		private GameObject					_flyingPieceGameObject;

		public BoardAnimationJump() {}

		// ----------------------------------------------------------------------
		public static BoardAnimationJump MakeObject(
		Vector3 startPosition, 
		TileSlot destinationSlot, 
		string materialName, 
		bool squeeze,
		bool rotate,
		float jumpHeight,
		System.Action<GameObject> landedCallback = null,  
		System.Action<GameObject> animationDoneCallback = null)
	{
		GameObject gameObject = new GameObject("JumpingTile");
		gameObject.AddComponent<BoardAnimationJump>();
		gameObject.AddComponent<AnimationJump>();
		if (squeeze)
		{
			gameObject.AddComponent<AnimationSqueeze>();
		}
		gameObject.transform.position = startPosition;

		PrefabLoader.InstantiateOnObject(gameObject, "jumping_piece", delegate(GameObject go)
		{
			MeshRenderer mr = go.GetComponentInChildren<MeshRenderer>();
            MaterialLoader.LoadMaterialOnObjectWithRenderer(go, materialName, mr);
		});

		BoardAnimationJump anim = gameObject.GetComponent<BoardAnimationJump>();
		anim._destinationSlot   = destinationSlot;
		anim._animation         = gameObject.GetComponent<AnimationJump>();
		// Stays null without squeeze, which is what makes WaitAnimation skip the squeeze step.
		anim._animationSqueeze  = (squeeze) ? gameObject.GetComponent<AnimationSqueeze>() : null;
		anim._animationDoneCallback = animationDoneCallback;
		anim._landedCallback = landedCallback;
		// Both callbacks receive this host object, not the loaded "jumping_piece" child.
		anim._flyingPieceGameObject = gameObject;
		// Example: a draw of 0.6 with squeeze gives landing at 0.6 s and completion at 1.1 s after
		// StartAnimation.
		anim._jumpDuration      = Random.Range(JUMP_DURATION_RANGE_MIN, JUMP_DURATION_RANGE_MAX);
		anim._squeezeDuration   = SQUEEZE_DURATION;
		anim._rotate            = rotate;
		anim._jumpHeight        = jumpHeight;

		return anim;
	}

		// ----------------------------------------------------------------------------------------------
		public bool ShouldDestroy()
		{
			if (!_animationComplete)
			{
				return false;
			}

			return true;
		}

		// ----------------------------------------------------------------------------------------------
		public void StartAnimation()
		{
			_animationComplete = false;

			// The destination is read from the slot's position when the animation starts, not when
			// the object was made.
			_animation.StartAnimation(_destinationSlot.transform.position, _jumpDuration, _rotate, _jumpHeight);

			StartCoroutine(WaitAnimation());
		}

		// ----------------------------------------------------------------------------------------------
		IEnumerator WaitAnimation()
		{
			// Waits the same duration given to the jump, so the landed callback coincides with
			// touchdown.
			yield return new WaitForSeconds(_jumpDuration);

			if (_landedCallback != null)
			{
				_landedCallback(_flyingPieceGameObject);
			}

			if (_animationSqueeze != null)
			{
				_animationSqueeze.StartAnimation(_squeezeDuration);
				yield return new WaitForSeconds(_squeezeDuration);
			}

			// Set before the done callback runs, so that callback already sees ShouldDestroy
			// return true.
			_animationComplete = true;

			if (_animationDoneCallback != null)
			{
				_animationDoneCallback(_flyingPieceGameObject);
			}
		}

        // ----------------------------------------------------------------------------------------------
        public void Destroy()
        {
            Destroy(gameObject);
        }
    }
}
