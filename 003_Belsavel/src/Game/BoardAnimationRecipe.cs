/*
 * Flies a recipe ingredient image from a board position to a foreground position along a Bezier
 * curve, with a trail particle attached, and notifies an IBoardAnimationRecipeTarget at both ends.
 * MakeObject builds the object and already calls the target's start handler. StartAnimation loads
 * the sprite, then waits for the delay and the load before running the flight, and the target's
 * end handler runs after the flight duration. ShouldDestroy lets the owner remove the object only
 * after that end handler has run and every collected particle system has died out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;

namespace Belsavel.Game
{
	public class BoardAnimationRecipe : MonoBehaviour, IBoardAnimation
	{
		private IBoardAnimationRecipeTarget _target;
        private bool _recipeUpdated;

        private AnimationBezierCurve _animation;
		private Vector3 _endPosition;
		private Vector3 _targetScale;
	    private float _animationDuration = 1f;

		private float _delay;
	    private string _recipeImageName;

        private GameObject _targetObject;
        private SpriteRenderer _flyingSprite;
        private GameObject _flyingParticle;
        private GameObject _flyingImageObject;
        private string _flyingParticleName;

        private List<ParticleSystem> _particleSystems = new List<ParticleSystem>();

        private static string kFlyingRecipeName = "FlyingRecipeObject";

	    /// <summary>
	    /// Maps a world point seen by one camera to the world point under the same screen pixel for
	    /// another camera. The depth from the source camera, kept in the screen point's z, is
	    /// reused as the distance in front of the destination camera.
	    /// </summary>
	    public static Vector3 CameraPointToCameraPoint(Camera source, Camera destination, Vector3 position)
	    {
	        Vector3 screen = source.WorldToScreenPoint(position);
	        return  destination.ScreenToWorldPoint(screen);
	    }

        public static BoardAnimationRecipe MakeObject(IBoardAnimationRecipeTarget target, Recipe recipe, Vector3 startPosition, Vector3 targetPosition, float delay)
		{
			GameObject animationObject = new GameObject(kFlyingRecipeName);
			animationObject.AddComponent(typeof(BoardAnimationRecipe));
			animationObject.AddComponent(typeof(AnimationBezierCurve));
		    // The start position is given in game board camera space, but the flight happens in
		    // foreground camera space.
		    animationObject.transform.position = CameraPointToCameraPoint(CameraManager.Instance.GameBoardCamera, CameraManager.Instance.ForegroundCamera, startPosition);

            // animation
            Vector3 endPosition = targetPosition;
		    endPosition.z = 0;

            // behaviour
		    BoardAnimationRecipe ret = animationObject.GetComponent<BoardAnimationRecipe>();
			ret._target = target as IBoardAnimationRecipeTarget;
		    ret._animation = animationObject.GetComponent<AnimationBezierCurve>();
			ret._endPosition = endPosition;
		    // The flight ends at 80 percent of the starting scale, for example (1,1,1) becomes
		    // (0.8,0.8,0.8).
		    ret._targetScale =  animationObject.transform.localScale * 0.8f; 
			ret._delay = delay;
		    ret._recipeImageName = recipe.IngredientImage();
		    ret._flyingParticleName = "MatchTrail";
		    ret._animationDuration = 1f;

            // Called at creation rather than in StartAnimation, so the target counts this flight
            // before it begins, including during its delay.
            ret._target.HandleAnimationStart();
			return ret;
		}

		void OnDestroy()
		{
                if(_flyingParticle != null) {
    		        UnityEngine.Object.Destroy (_flyingParticle);
                }

                if((_flyingImageObject != null) && (ObjectPool.Instance != null)) {
                    ObjectPool.Instance.AddObject(_flyingImageObject, _target.FlyingPrefabName, 20);
                    _flyingImageObject = null;
                }
		}

        public bool ShouldDestroy()
		{
			// Stays alive until UpdateGameRecipe has run. After that, null entries are skipped and
			// any system that is still alive keeps the object.
			if (!_recipeUpdated)
			{
				return false;
			}

            foreach (ParticleSystem p in _particleSystems) 
            {
                if(p == null) {
                    continue;
                }

                if(p.IsAlive()) {
                    return false;
                }
            }

			return true;
		}

		public void StartAnimation()
		{
			_recipeUpdated = false;
		    // The sprite arrives through a load callback. Once the delay ends, the flight below
		    // waits for it to load before starting.
		    PrefabLoader.InstantiateOnObject(gameObject, _target.FlyingPrefabName,
		                                                              delegate(GameObject obj)
                                                                      {
                                                                          _flyingSprite = obj.GetComponent<SpriteRenderer>();
                                                                          _flyingSprite.AsyncLoadSprite(_recipeImageName);
                                                                          _flyingSprite.gameObject.SetActive(true);
                                                                          _flyingSprite.enabled = true;
                                                                });
            
			StartCoroutine(StartAnimationAfterDelay());
		}

		private IEnumerator StartAnimationAfterDelay()
		{
			yield return new WaitForSeconds(_delay);

			// Polls once per frame until the load callback in StartAnimation has set the sprite,
			// so a slow load delays the flight beyond _delay.
			while (_flyingSprite == null)
			{
				yield return null;
			}

		    if (_flyingSprite != null)
		    {
                TweenController tween = _flyingSprite.GetComponent<TweenController>();
                if (tween != null)
                {
                    tween.DurationInSeconds = _animationDuration;
                    tween.Play();
                }

				PrefabLoader.InstantiateOnObject (gameObject, _flyingParticleName,
					delegate(GameObject loadedParticle) {
						// The trail is parented to the sprite so it follows the flight, and its
						// particle systems are collected for ShouldDestroy.
						AddParticle(loadedParticle, _flyingSprite.gameObject.transform);
					});

				// The same duration drives the tween, the curve and the wait in
				// FinishAnimationAfterDelay, so all three end together.
				_animation.StartAnimation(_endPosition, _animationDuration, 2.5f, 4, 360, _targetScale);
				StartCoroutine(FinishAnimationAfterDelay());
		    }
		}

		private IEnumerator FinishAnimationAfterDelay()
		{
		    yield return new WaitForSeconds(_animationDuration);

            UpdateGameRecipe();
			_flyingSprite.enabled = false;
		}

		private void UpdateGameRecipe()
		{
		    _target.HandleAnimationEnd();
		    _recipeUpdated = true;
        }

        private void AddParticle(GameObject obj, Transform parent)
        {
            if(obj == null) {
                return;
            }

            // Systems are collected even when no parent is given, so they still hold back
            // destruction.
            _particleSystems.AddRange (obj.GetComponentsInChildren <ParticleSystem>());

            if(parent == null) {
                return;
            }
            
            obj.transform.SetParent(parent, false);
        }
        
        public void Destroy()
		{
            // The particle reference is cleared only when the pool accepts it, and the game object
            // is destroyed either way.
            if((_flyingParticle != null) && (ObjectPool.Instance != null) && ObjectPool.Instance.AddObject(_flyingParticle, _flyingParticleName, 10)) {
                _flyingParticle = null;
            }

            UnityEngine.Object.Destroy (gameObject);
		}
	}
}
