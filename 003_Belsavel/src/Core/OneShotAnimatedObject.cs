/*
 * Plays a one-shot Animator on a pooled or disposable object, and pools or destroys the object
 * when the animation's state is exited.
 */
using UnityEngine;

namespace Belsavel.Core
{
  public class OneShotAnimatedObject : MonoBehaviour, IAnimatedObject
  {
    [SerializeField]
    private Animator _animator;
    public string prefabName;
    public int poolLimit;
    public bool shouldPool = false;

    public void Play()
    {
      if (_animator == null)
      {
        DestroyThisObject();
        return;
      }

      var behaviours = _animator.GetBehaviours<OneShotAnimationStateMachineBehaviour>();

      // Needs exactly one state machine behaviour to report the end; with none or several, the
      // object is disposed at once.
      if (behaviours.Length != 1)
      {
        DestroyThisObject();
        return;
      }

      behaviours [0].controller = this;
    }

    public void AnimationFinished()
    {
      DestroyThisObject();
    }

    private void DestroyThisObject()
    {
      // Pooled only when shouldPool is set and AddObject returns true; otherwise the GameObject is
      // destroyed.
      if (shouldPool && 
          ObjectPoolFactory.GetObjectPool (string.Empty).AddObject(this.gameObject, prefabName, poolLimit))
      {
        return;
      }

      Destroy (this.gameObject);
    }
  }
}
