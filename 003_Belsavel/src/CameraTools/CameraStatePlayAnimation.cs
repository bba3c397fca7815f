/*
 * A camera state that plays an Animator clip and reports when it finishes. Awake registers a
 * callback for leaving the "tutorialEntryAnimation" state. When that state exits, the callback
 * marks the state done and turns the Animator off, so the camera keeps its last animated pose.
 * Play turns the Animator back on and clears the done flag. The enter, exit and fixed-update hooks
 * do nothing.
 */
using Belsavel.Core;
using Belsavel.CurrencyShop;
using Belsavel.UI;

namespace Belsavel.CameraTools
{
    [UnityEngine.RequireComponent (typeof(UnityEngine.Animator))]
    [UnityEngine.RequireComponent (typeof(UnityEngine.Camera))]
    public class CameraStatePlayAnimation : CameraStateBehaviour
    {
        #region Private Data

        [UnityEngine.HideInInspector]
        UnityEngine.Animator _animator;

        /// <summary>
        /// False from creation until the first exit of the animation state, and reset by each Play.
        /// </summary>
        bool _doneAnimating;
        AnimatorStateMachineAdapter _adapter;

        #endregion

        #region Properties

        public bool IsDoneAnimating 
        { 
            get { return _doneAnimating; } 
        }

        #endregion

        #region Unity Methods

        void Awake()
        {
            // Components are fetched only when missing. The adapter is created and its callback
            // registered once per instance.
            if (!_animator)
            {
                _animator = gameObject.GetComponent<UnityEngine.Animator>();
            }

            if (!_adapter)
            {
                _adapter = gameObject.GetOrAddComponent<AnimatorStateMachineAdapter>();
                // The callback is keyed on the short state name, so it does not depend on the
                // layer path.
                _adapter.AddAnimatorStateCallback("tutorialEntryAnimation", AnimatorStateEventBitmask.StateExit, HandleAnimationComplete, HashType.ShortName);
            }
        }

        void Start()
        {

        }
        #endregion

        #region Private Methods

        void HandleAnimationComplete()
        {
            _doneAnimating = true;
            // Turning the Animator off stops it from driving the camera transform after the clip.
            _animator.enabled = false;
        }
        #endregion

        #region Public Methods

        public void Play()
        {
            _animator.enabled = true;
            _doneAnimating = false;
        }

        #endregion

        #region Overridden Methods

        public override CameraStateBehaviour.CameraState GetStateID()
        {
            return CameraState.PlayAnimation;
        }

        public override void OnEnterState() 
        {
            
        }

        public override void OnExitState() 
        {
            
        }

        public override void OnFixedUpdateState() 
        {
            
        }

        #endregion
    }
}
