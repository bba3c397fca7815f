/*
 * Raises _onTouchedOutside when a touch lands outside every rect in _insideRects, listening to the
 * static TouchInput events between OnEnable and OnDisable. By default it reacts to touch begin.
 * When _detectTouchUp is set it reacts to touch end instead, and _cancelOnDrag then also listens
 * to touch moves so that a touch which dragged is ignored on release.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.InputHandling;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace Belsavel.UI
{
    /*Invokes an event when a touch occurs outside a given list of UI objects
     */
    [RequireComponent(typeof(RectTransform))]
    public class DetectTouchOutsideUIObject : MonoBehaviour
    {
        /// <summary>
        /// Minimum magnitude of a touch move delta, in TouchInput.TouchDeltaPosition units, that
        /// marks the current touch as a drag.
        /// </summary>
        const float DRAG_THRESHOLD = 0.5f;
        [SerializeField]
        List<RectTransform> _insideRects;

        /* Use this when you want a closed group of buttons to check for touches outside the group. */

        [SerializeField]
        UnityEvent _onTouchedOutside;

        [SerializeField]
        bool _detectTouchUp;

        [SerializeField, Header("Warning: detectTouchUp must be true for this flag to make sense")]
        bool _cancelOnDrag;
        bool _didDrag;

        Canvas _parentCanvas;

        /// <summary>
        /// Shared by every instance; while true, each touch check returns before invoking anything.
        /// </summary>
        public static bool TouchOutsideDetectionDisabled = false;

        Canvas ParentCanvas
        {
            get
            {
                if (_parentCanvas == null)
                {
                    _parentCanvas = GetComponentInParent<Canvas>();
                }
                return _parentCanvas;
            }
        }

        void OnEnable()
        {
            // OnDisable removes handlers using the same flags, so _detectTouchUp and _cancelOnDrag
            // must not change while the component is enabled, or a handler stays attached.
            if (_detectTouchUp)
            {
                TouchInput.UnvalidatedTouchEnd += OnTouch;
                if( _cancelOnDrag )
                {
                    TouchInput.UnvalidatedTouchMove += OnDetectDrag;
                }
            }
            else
            {
                TouchInput.UnvalidatedTouchBegin += OnTouch;
            }
        }

        void OnDisable()
        {
            if (_detectTouchUp)
            {
                TouchInput.UnvalidatedTouchEnd -= OnTouch;
                if( _cancelOnDrag )
                {
                    TouchInput.UnvalidatedTouchMove -= OnDetectDrag;
                }
            }
            else
            {
                TouchInput.UnvalidatedTouchBegin -= OnTouch;
            }
        }

        void OnDetectDrag( TouchInput.TouchEventData data )
        {
            if ( TouchInput.IsTouching )
            {
                if (TouchInput.TouchDeltaPosition.magnitude >= DRAG_THRESHOLD)
                {
                    _didDrag = true;
                }
            }
            else
            {
                // A move event while no touch is held clears the flag, so a stale drag does not
                // cancel the next touch.
                _didDrag = false;
            }
        }

        void OnTouch(TouchInput.TouchEventData data)
        {
            if (TouchOutsideDetectionDisabled)
            {
                return;
            }
            // A dragged touch is swallowed once and the flag is reset, so the following touch is
            // checked normally.
            if (_cancelOnDrag && _didDrag)
            {
                _didDrag = false;
                return;
            }
            _didDrag = false;
            if (IsTouchingOutside( data.TouchPosition ) && _onTouchedOutside != null)
            {
                _onTouchedOutside.Invoke();
            }
        }

        bool IsTouchingOutside(Vector2 touchPosition)
        {
            for (int i = 0; i < _insideRects.Count; ++i)
            {
                bool touchIsInside = RectTransformUtility.RectangleContainsScreenPoint(_insideRects[i], touchPosition, ParentCanvas.worldCamera);
                if (touchIsInside)
                {
                    return false;
                }
            }
            // An empty list reaches this line directly, so every touch counts as outside.
            return true;
        }
    }
}
