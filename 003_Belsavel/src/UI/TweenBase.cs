/*
 * Base for a tween component that looks up the hierarchy for its controller, registers with it in
 * Awake and unregisters when destroyed; the controller then calls UpdateTween with the clip time.
 */
using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// One animated property. The nearest TweenControllerBase at or above this object drives it
    /// through UpdateTween with a clip time from 0 to 1.
    /// </summary>
    public abstract class TweenBase : MonoBehaviour
    {
        private TweenControllerBase _parentController;

        public TweenControllerBase ParentController
        {
            get
            {
                // Resolved once and cached; GetComponentInParent also checks this object itself.
                if (_parentController == null)
                {
                    _parentController = GetComponentInParent<TweenControllerBase>();
                }
                return _parentController;
            }
        }

        protected virtual void Awake()
        {
            if (ParentController != null)
            {
                ParentController.RegisterChild(this);
            }
        }

        protected virtual void OnDestroy()
        {
            // Reads only the cached field, so a tween that never resolved a controller does
            // nothing here.
            if (_parentController != null)
            {
                _parentController.UnregisterChild(this);
            }
        }

        public virtual void UpdateTween(float clipTime)
        {
        }

        protected static float LerpUnclamped(float from, float to, float t)
        {
            // Unclamped, so a t outside 0..1, as from an overshooting curve, extrapolates past the
            // ends.
            return from + (to - from) * t;
        }

        protected static Vector3 LerpUnclamped(Vector3 from, Vector3 to, float t)
        {
            return from + (to - from) * t;
        }
    }
}
