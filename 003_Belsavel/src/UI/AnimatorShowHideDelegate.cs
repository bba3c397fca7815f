/*
 * Drives a view's show and hide through an Animator via AnimatorStateMachineAdapter: showing and
 * hiding set trigger parameters, and completion callbacks are attached to animator state events.
 * Show completion fires when the Show state exits or, if ShowStateName is empty, when the
 * ShowCompleteStateName state is entered. Hide completion fires when the Hide state exits. If the
 * adapter is not assigned in the inspector, it is fetched from the same object on first use.
 */
using UnityEngine;

namespace Belsavel.UI
{
    [RequireComponent(typeof(AnimatorStateMachineAdapter))]
    [DisallowMultipleComponent]
    public class AnimatorShowHideDelegate : MonoBehaviour, IViewShowHideDelegate
    {
        #region Serialized Fields
        [Optional]
        [SerializeField]
        private AnimatorStateMachineAdapter _adapter;

        /// <summary>
        /// Hidden from the inspector; clearing it switches show completion to entering
        /// ShowCompleteStateName.
        /// </summary>
        [HideInInspector] 
        public string ShowStateName = "Show";

        public string ShowCompleteStateName = "Idle";
        public string HideStateName = "Hide";

        public string ShowParameter = "ViewShouldShow";
        public string HideParameter  = "ViewShouldHide";
        #endregion

        #region Private Fields
        private StateEventCallback _showCompleteCallback;
        #endregion

        #region Properties
        public AnimatorStateMachineAdapter Adapter
        {
            get
            {
                if (_adapter == null)
                {
                    _adapter = GetComponent<AnimatorStateMachineAdapter>();
                }

                return _adapter;
            }
        }
        #endregion

        #region IViewShowHideDelegate Implementation
        public StateEventCallback OnViewDelegateShowComplete
        {
            get
            {
                if (string.IsNullOrEmpty(ShowStateName))
                {
                    return Adapter.GetAnimatorStateCallback(ShowCompleteStateName, AnimatorStateEventBitmask.StateEnter);
                }

                return Adapter.GetAnimatorStateCallback(ShowStateName, AnimatorStateEventBitmask.StateExit);
            }
            set
            {
                // This makes the same choice as the getter, so the callback registered here sits
                // on the state and event that the getter reads back.
                if (string.IsNullOrEmpty(ShowStateName))
                {
                    Adapter.AddAnimatorStateCallback(ShowCompleteStateName, AnimatorStateEventBitmask.StateEnter, value);
                }
                else
                {
                    Adapter.AddAnimatorStateCallback(ShowStateName, AnimatorStateEventBitmask.StateExit, value);
                }                
            }
        }

        public StateEventCallback OnViewDelegateHideComplete
        {
            get { return Adapter.GetAnimatorStateCallback(HideStateName, AnimatorStateEventBitmask.StateExit); }
            set { Adapter.AddAnimatorStateCallback(HideStateName, AnimatorStateEventBitmask.StateExit, value); }
        }

        public void BeginViewDelegateShow()
        {   
            Adapter.SetTrigger (ShowParameter);
        }

        public void BeginViewDelegateHide()
        {
            // Resetting the show trigger first stops a pending, unconsumed show from firing after
            // the hide starts.
            Adapter.ResetTrigger(ShowParameter);
            Adapter.SetTrigger(HideParameter);
        }

        #endregion
    }
}
