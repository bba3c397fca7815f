/*
 * Flies a pre-game boost onto a target slot and then applies it. MakeObject builds a host with an
 * AnimationBezierCurve at the start position and fixes the flight time at 0.5 s. StartAnimation
 * waits 1.4 s, then loads "FlyingPreGameBoost" under the host. In that load callback it adds
 * "rainbowTrail", starts the curve and schedules FinishAnimationAfterDelay. After the flight time,
 * FinishAnimationAfterDelay calls AttemptToUse and sets the flag ShouldDestroy reads. The whole
 * run therefore takes at least 1.9 s plus load time.
 */
using Belsavel.Core;
using Belsavel.Puzzle;
using UnityEngine;
using System.Collections;


namespace Belsavel.Game
{
    public class BoardAnimationPreGameBoost : MonoBehaviour, IBoardAnimation
    {
        private	bool						_boostUpdated		= false;
        private TileSlot					_oldDropTarget;
        private IBoost						_boost;
        private AnimationBezierCurve		_animation;			
        private TileSlot					_targetSlot;
        private float						_animationDuration;
        private AppBoardController			_boardController;

        public BoardAnimationPreGameBoost() {}

        // ----------------------------------------------------------------------
        public static BoardAnimationPreGameBoost MakeObject(
            IBoost boost,
            Vector3 startPosition, 
            TileSlot	targetSlot, 
            AppBoardController	boardController)
        {
            GameObject gameObject = new GameObject("FlyingPreGameBoost");
            gameObject.AddComponent<BoardAnimationPreGameBoost>();
            gameObject.AddComponent<AnimationBezierCurve>();
            gameObject.transform.position = startPosition;

            BoardAnimationPreGameBoost anim = gameObject.GetComponent<BoardAnimationPreGameBoost>();
            anim._animation         = gameObject.GetComponent<AnimationBezierCurve>();
            anim._targetSlot        = targetSlot;
            anim._boardController   = boardController;
            // Used both for the curve and for the wait before the boost is applied, so the two
            // stay in step.
            anim._animationDuration = 0.5f;
            anim._boost             = boost;

            return anim;
        }

        // ----------------------------------------------------------------------------------------------
        void OnDestroy()
        {
        }

        // ----------------------------------------------------------------------------------------------
        public bool ShouldDestroy()
        {
            if (!_boostUpdated)
            {
                return false;
            }
            
            return true;
        }

        // ----------------------------------------------------------------------------------------------
        public void StartAnimation()
        {
            _boostUpdated = false;
            StartCoroutine(FlyAnimationAfterDelay());
        }
        
        // ----------------------------------------------------------------------------------------------
        private IEnumerator FlyAnimationAfterDelay()
        {
            // Add some leadtime for the bounce animation
            yield return new WaitForSeconds(1.4f);

            // The flight and the boost use start only inside this callback, so ShouldDestroy stays
            // false until the load has completed and the flight time has passed.
            PrefabLoader.InstantiateOnObject(gameObject, "FlyingPreGameBoost", delegate(GameObject loadedObject) 
            {
                // Add the trail after we get into position because it looks bad if
                // the trail is upright over the board
                PrefabLoader.InstantiateOnObject(loadedObject, "rainbowTrail");

                _animation.StartAnimation(_targetSlot.transform.position, _animationDuration, 1f, 4, 0f);

                StartCoroutine(FinishAnimationAfterDelay());
            });
        }
        
        private IEnumerator FinishAnimationAfterDelay()
        {
            yield return new WaitForSeconds(_animationDuration);
    
            // The flag is set after this call whatever AttemptToUse does, so the animation
            // finishes either way.
            _boost.AttemptToUse(_targetSlot, _boardController);
            _boostUpdated = true;
        }

        // ----------------------------------------------------------------------------------------------
        public void Destroy()
        {
            Destroy(gameObject);
        }
    }
}
