/*
 * Plays a pouring effect on a drop target. StartAnimation hides the target and loads a water
 * effect, and once the effect has loaded it plays a pour sound, waits one second, marks the
 * animation done and fades the target back in.
 */
using UnityEngine;
using System.Collections;
using Belsavel.Core;
using Belsavel.Audio;

namespace Belsavel.Game
{
	public class BoardAnimationThirsty : MonoBehaviour, IBoardAnimation
	{
		private TileSlotPropertyDropTarget _oldDropTarget;
		private bool _animationDone;
		private float _animationDuration;

		public static BoardAnimationThirsty MakeObject(Vector3 startPosition, TileSlotProperty dropTarget)
		{
			GameObject animationObject = new GameObject("PouringThirstyObject");
			animationObject.AddComponent(typeof(BoardAnimationThirsty));
			animationObject.transform.position = startPosition;

		    BoardAnimationThirsty ret = animationObject.GetComponent<BoardAnimationThirsty>();
			ret._animationDuration = 1;
			ret._oldDropTarget = dropTarget as TileSlotPropertyDropTarget;
			return ret;
		}

		public bool ShouldDestroy()
		{
			return _animationDone;
		}
		
		public void StartAnimation()
		{
			_animationDone = false;
		    _oldDropTarget.Hide();

            PrefabLoader.InstantiateOnObject(gameObject, "water_activate",
                delegate(GameObject loadedObject)
				{
					// The one-second timer starts only when the effect has loaded, so load time
					// adds to the total.
					StartCoroutine(FinishAnimationAfterDelay());
				});
		}

		private IEnumerator FinishAnimationAfterDelay()
		{
            AudioController.Instance.PlaySFX("sfx_board_obstacle_water_pour");

			yield return new WaitForSeconds(_animationDuration);
			// Done is set before FadeIn is called, so the owner may destroy this object as the
			// target fades in.
			_animationDone = true;

			_oldDropTarget.FadeIn();
		}

		public void Destroy()
		{
			UnityEngine.Object.Destroy (gameObject);
		}
	}
}
