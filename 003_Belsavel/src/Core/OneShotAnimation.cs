/*
 * Adds an Animator to its GameObject and runs a one-shot controller loaded from Resources. It
 * removes itself, and so the added Animator, when the state machine behaviour reports the state's
 * exit or when any setup step fails.
 */
using System;
using UnityEngine;

namespace Belsavel.Core
{
  public class OneShotAnimation : MonoBehaviour, IAnimatedObject
  {
    public String animationControllerPath;
    Animator _animator;

    void Awake()
    {
      _animator = this.gameObject.AddComponent<Animator>();
    }

    void OnDestroy()
    {
      if (_animator != null)
      {
        // The Animator was added by Awake, so it is removed together with this component, and the
        // GameObject itself stays.
        Destroy (_animator);
      }
    }

    public void Play()
    {
      if (_animator == null)
      {
        Destroy (this);
        return;
      }

      if (animationControllerPath == null)
      {
        Destroy (this);
        return;
      }

      RuntimeAnimatorController animationController = Resources.Load<RuntimeAnimatorController> (animationControllerPath);

      if (animationController == null)
      {
        Destroy (this);
        return;
      }
        
      // A copy of the loaded controller is assigned, not the loaded asset itself.
      _animator.runtimeAnimatorController = Instantiate<RuntimeAnimatorController>(animationController);

      var behaviours = _animator.GetBehaviours<OneShotAnimationStateMachineBehaviour>();

      if (behaviours.Length != 1)
      {
        Destroy (this);
        return;
      }

      behaviours [0].controller = this;
    }

    public void AnimationFinished()
    {
      Destroy (this);
    }
  }

  public class OneShotAnimationStateMachineBehaviour : StateMachineBehaviour
  {
    public IAnimatedObject controller;
    /// <summary>
    /// Fires on exit from whatever state it is attached to; with no controller set, the exit is
    /// ignored.
    /// </summary>
    override public void OnStateExit (Animator animator, AnimatorStateInfo animatorStateInfo, int layerIndex)
    {
      if (controller != null)
      {
        controller.AnimationFinished ();
      }
    }
  }
}
