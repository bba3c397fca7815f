/*
 * Runs the board's pre-game boost phase as an animator state: it reserves one board slot for each
 * selected boost, shows a box animation, and after a short wait launches one flying boost
 * animation per boost from the box toward its slot. The box mesh reports its end through
 * AnimationDidFinish. OnStateUpdate moves to the idle state only once that has happened and the
 * shared board animation list has stopped animating. With no selected boosts it goes straight to
 * idle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Game
{
	public class AppBoardStateApplyPreGameBoosts : AppBoardStateBehaviour, IS8MeshDelegate
	{
		public static readonly string stateName = "ApplyPreGameBoosts";
		private GameObject _boxAnimation;
        private bool _boxAnimationDone;

		public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	    {
            // Reset on every entry, since OnStateUpdate holds the state until the box mesh sets
            // this back to true.
            _boxAnimationDone = false;
            List<IBoost> boosts = BoostController.Instance.GetSelectedPreGameBoosts(); 
            if(boosts.IsEmpty()) {
                StateMachineUtils.TransitionToState(animator, AppBoardStateIdle.stateName);
                return;
            }

            // Each selected boost gets its own slot on the board to land on.
            List<TileSlot> slots = AppBoardControllerObject.levelState.tileSlotsForPreGameBoosts;
            // The slot list lives in the level state and is read by index in WaitForBoxAnimation,
            // so it is rebuilt in the same order as the boosts. The slots picked so far are passed
            // to SlotForPreGameBoost.
            slots.Clear();
            foreach(IBoost boost in boosts) {
                slots.Add(AppBoardControllerObject.BoardAsType<AppPuzzleBoard>().SlotForPreGameBoost(boost.Item.bonusType, boost.Item.baseItem.itemId, slots));
            }

            PrefabLoader.InstantiateOnObject(AppBoardControllerObject.gameObject, "boost_appear", 
                delegate(GameObject loadedObject) {

                    S8Mesh mesh = loadedObject.GetComponent<S8Mesh>();
                    // The mesh calls AnimationDidFinish on this object, which sets the flag that
                    // OnStateUpdate waits on.
                    mesh.animationDelegate = this;
                    
                    if(Belsavel.Core.DeviceUtils.IsGamePortraitOrientation()) {
					    loadedObject.transform.position = new Vector3(3.0f, -6.6f, 0);
                    }
                    else {
					    loadedObject.transform.position = new Vector3(5.0f, -6.6f, 0);
                    }
                    
                    _boxAnimation = loadedObject;

                    // The coroutine is started on the mesh component, so it runs on the box object
                    // rather than on this state.
                    mesh.StartCoroutine(WaitForBoxAnimation());
                });
        }

        public override void OnStateUpdate(Animator animator, AnimatorStateInfo animatorStateInfo, int layerIndex)
		{
            if(!_boxAnimationDone) {
                return;
            }

            if (AppBoardControllerObject.levelState.boardAnimations.Animating())
			{
				return;
			}

            AppBoardControllerObject.levelState.boardAnimations.Clear();
			StateMachineUtils.TransitionToState(animator, AppBoardStateIdle.stateName);			
		}

	    private IEnumerator WaitForBoxAnimation()
		{
			yield return new WaitForSeconds(0.5f);

            // Boost i flies to slot i, which relies on this call returning the boosts in the same
            // order and count as the call in OnStateEnter. Each boost starts 0.2 right of and 0.8
            // below the box.
            List<IBoost> boosts = BoostController.Instance.GetSelectedPreGameBoosts();
            for(int i = 0; i < boosts.Count; i++) {
                IBoost boost = boosts[i];
                BoardAnimationPreGameBoost boostAnimation = BoardAnimationPreGameBoost.MakeObject(boost, _boxAnimation.transform.position + new Vector3(0.2f, -0.8f, 0), AppBoardControllerObject.levelState.tileSlotsForPreGameBoosts[i], AppBoardControllerObject);
                AppBoardControllerObject.levelState.boardAnimations.Add(boostAnimation);
            }
		}

        public void AnimationDidFinish()
        {
            _boxAnimationDone = true;
        }
	}
}
