/*
 * Animator state behaviours move a vortex tile property through its animations, all sharing the
 * TilePrimaryPropertyVortex in the base class's vortex field. Hit and EatEnd return to the state
 * chosen by vortex.IdleState(), EatLoop leads to EatEnd, Idle leads to Exit once the message count
 * is zero, and leaving Exit destroys the vortex.
 */
using System;
using UnityEngine;
using Belsavel.Audio;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
    public class VortexStateBehaviourEatEnd : VortexStateMachineBehaviour
    {
        /// <summary>
        /// Shared name so EatLoop can transition here without repeating the string.
        /// </summary>
        public static readonly string stateName = "EatEnd";

        public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (!AnimationDone(stateInfo))
            {
                return;
            }

            StateMachineUtils.TransitionToState(animator, vortex.IdleState());
        }
    }

    public class VortexStateBehaviourEatLoop : VortexStateMachineBehaviour
    {
        public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (!AnimationDone(stateInfo))
            {
                return;
            }

            // Keeps looping while tiles are still in flight, so the end animation starts only
            // after the last one arrives.
            if (vortex.TilesFlyingToVortex > 0)
            {
                return;
            }

            StateMachineUtils.TransitionToState(animator, VortexStateBehaviourEatEnd.stateName);
        }
    }

    public class VortexStateBehaviourExit : VortexStateMachineBehaviour
    {
        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            UnityEngine.Object.Destroy(vortex.gameObject.transform.parent.gameObject);
            // Unity destroys the object at the end of the frame; the reference is cleared now.
            vortex.gameObject = null;

            // Score updates happen only for vortices flagged with shouldScore.
            if (vortex.shouldScore)
            {
                if (vortex.isBlastRemoval)
                {
                    ScoreCalculator.TriggerScoreUpdatedForType(ScoreCalculator.ScoreType.PropertyRemoval);
                }

                ScoreCalculator.TriggerScoreUpdatedForType(ScoreCalculator.ScoreType.PropertyRemoval);
            }
        }
    }

    public class VortexStateBehaviourHit : VortexStateMachineBehaviour
    {
        public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (!AnimationDone(stateInfo))
            {
                return;
            }

            StateMachineUtils.TransitionToState(animator, vortex.IdleState());
        }
    }

    public class VortexStateBehaviourIdle : VortexStateMachineBehaviour
    {
        public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (!AnimationDone(stateInfo))
            {
                return;
            }

            if (vortex.message.count == 0)
            {
                Singleton<AudioController>.Instance.PlaySFXNoOverlap("sfx_gopherkid_clear.wav", 10, 1f);
                StateMachineUtils.TransitionToState(animator, "Exit");
            }
        }
    }

    public abstract class VortexStateMachineBehaviour : StateMachineBehaviour
    {
        /// <summary>
        /// Must be assigned before the Animator runs these states, since every override
        /// dereferences it.
        /// </summary>
        public TilePrimaryPropertyVortex vortex;

        public bool AnimationDone(AnimatorStateInfo stateInfo)
        {
            // Normalized time counts plays of the clip, so 1.0 means one full play; in a looping
            // state it keeps rising past 1, so this stays true after the first loop.
            return stateInfo.normalizedTime >= 1.0;
        }
    }
}
