/*
 * Flies a full bowl image from a start position to just below and left of a target object, plays a
 * drinking splash, and clears the recipe's collecting-animation flag when the bowl arrives. The
 * flight begins 1.4 s after StartAnimation, once the bowl prefab has loaded. ShouldDestroy turns
 * true only after the whole sequence, or at once if the target or the sprite is missing.
 */
using UnityEngine;
using System.Collections;
using Belsavel.Core;

namespace Belsavel.Game
{
	public class BoardAnimationThirstyFlying : MonoBehaviour, IBoardAnimation
	{
		private TileSlot _oldDropTarget;
		private Recipe _recipe;
		private bool _recipeUpdated;
		
		private AnimationBezierCurve _animation;
		private Vector3 _endPosition;
        private GameObject _targetObject;

        private SpriteRenderer _flyingSprite;

		private float _flyDuration;
		private float _waitForEatDuration;
		private float _animationDuration;

		public static BoardAnimationThirstyFlying MakeObject(Recipe recipe,
																Vector3 startPosition,
																GameObject targetObject)
		{
		    GameObject animationObject = new GameObject("FlyingThirstyObject");
		    animationObject.AddComponent(typeof (BoardAnimationThirstyFlying));
            animationObject.AddComponent(typeof(AnimationBezierCurve));
		    animationObject.transform.position = startPosition;

		    // The bowl lands 0.5 left of and 0.7 below the target's position.
		    Vector3 endPosition = targetObject.transform.position + new Vector3(-0.5f, -0.7f, 0);

		    BoardAnimationThirstyFlying ret = animationObject.GetComponent<BoardAnimationThirstyFlying>();
            ret._recipe = recipe;
            ret._animation = animationObject.GetComponent<AnimationBezierCurve>();
            ret._endPosition = endPosition;
            ret._targetObject = targetObject;

			ret._flyDuration = 0.5f;
			ret._waitForEatDuration = 0.0f;
			ret._animationDuration = 2.5f;
			return ret;
		}

		void OnDestroy()
		{
		}

		public bool ShouldDestroy()
		{
			if (!_recipeUpdated)
			{
				return false;
			}
			return true;
		}
		
		public void StartAnimation()
		{
			_recipeUpdated = false;
            
			StartCoroutine (FlyAnimationAfterDelay());
		}

		private IEnumerator FlyAnimationAfterDelay()
		{
            yield return new WaitForSeconds(1.4f);
            
            PrefabLoader.InstantiateOnObject (gameObject, "FlyingTileImageBowl",
                delegate(GameObject loadedObject)
				{
					SpriteRenderer flyingSprite = loadedObject.GetComponent<SpriteRenderer>();
					// Without a target or a sprite there is nothing to fly, so the recipe is
					// updated and the animation finishes at once.
					if (_targetObject == null || flyingSprite == null)
					{
						UpdateGameRecipe();
						_recipeUpdated = true;
						return;
					}
					_flyingSprite = flyingSprite;
					_flyingSprite.AsyncLoadSprite("obstacle_bowlfull.png");
					_flyingSprite.gameObject.SetActive(true);
					_flyingSprite.enabled = true;

					_animation.StartAnimation(_endPosition, _flyDuration, 1, 4, 0);
					StartCoroutine(FinishAnimationAfterDelay());
				});
		}
		
		private IEnumerator FinishAnimationAfterDelay()
		{
			// With these values the flight ends after 0.5 s and updates the recipe, the splash
			// follows 0 s later, and the sprite hides 2.5 s after that. The whole run takes 1.4 +
			// 0.5 + 2.5 = 4.4 s plus the prefab load time.
			yield return new WaitForSeconds(_flyDuration);
            UpdateGameRecipe();

			yield return new WaitForSeconds(_waitForEatDuration);
            PrefabLoader.InstantiateOnObject(_flyingSprite.gameObject, "WaterDrinkSplash");

			yield return new WaitForSeconds(_animationDuration);
			_flyingSprite.enabled = false;
			
			_recipeUpdated = true;
		}

		private void UpdateGameRecipe()
		{
			AppGameController.TriggerPuzzleGameUpdated();

			Recipe recipe = _recipe as Recipe;
			// Clears only the CollectingAnimation bit and keeps any other state flags on the
			// recipe.
			recipe.CurrentRecipeState = recipe.CurrentRecipeState & ~Recipe.RecipeState.CollectingAnimation;
		}
		
		public void Destroy()
		{
			UnityEngine.Object.Destroy (gameObject);
		}
	}
}
