/*
 * Turns pointer input on a collider into tap and hold messages sent with SendMessage to listener,
 * or to this object when none is set. Pointer down registers the touch with a TouchCoordinator
 * shared by every TappableObject, sends the tap-start message and starts a coroutine that raises a
 * hold after milisecondsBeforeHoldTriggers. Starting a drag stops that timer. Pointer up ends any
 * hold, sends tap-end only for a non-drag release over this collider, and frees the touch, which
 * OnDisable also frees.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Belsavel.InputHandling;

namespace Belsavel.InputHandling
{
    [RequireComponent(typeof (Collider))]
    public class TappableObject : MonoBehaviour, IPointerDownHandler, IBeginDragHandler, IDragHandler, IPointerUpHandler
    {
        /// <summary>
        /// Prepended to every message name, so a prefix of Foo sends FooOnObjectTapped.
        /// </summary>
        public static string tapEventPrefix = String.Empty;
        private static TouchCoordinator _touchCoordinator = new TouchCoordinator();

        public GameObject listener;

        /// <summary>
        /// Static: silences messages from every TappableObject, while touch tracking continues.
        /// </summary>
        public static bool disabled = false;
        public long milisecondsBeforeHoldTriggers = 150;

        public bool IsHolding { get; private set; }

        private IEnumerator UpdateHold(float tapStartTime)
        {
            while (!IsHolding)
            {
                // With the default 150 the hold starts once more than 0.15 s of scaled Time.time
                // have passed, so it never triggers while Time.timeScale is 0.
                if (Time.time - tapStartTime > (milisecondsBeforeHoldTriggers*0.001f))
                {
                    IsHolding = true;
                    HandleTapHoldStarted();
                }

                yield return null;
            }
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            if (!_touchCoordinator.IsTouchDownAllowed(gameObject))
            {
                return;
            }

            // Taken before the tap-start message, so OnDisable can release it if the listener
            // disables this object.
            _touchCoordinator.OnTouchDown(gameObject);

            HandleTapStarted();

            // Must be false before the coroutine starts, since its loop exits as soon as IsHolding
            // is true.
            IsHolding = false;
            StartCoroutine(UpdateHold(Time.time));
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            // A drag that starts before the hold delay prevents the hold; a hold already started
            // still ends on pointer up.
            StopAllCoroutines();
        }

        public void OnDrag(PointerEventData eventData)
        {

        }

        public void OnPointerUp(PointerEventData eventData)
        {
            // Stopped before the touch check, so the timer halts even when this release is
            // rejected.
            StopAllCoroutines();

            if (!_touchCoordinator.IsTouchUpAllowed(gameObject))
            {
                return;
            }

            if (IsHolding)
            {
                HandleTapHoldEnded();
            }

            // Hold end is sent wherever the pointer is released, but tap end needs the release
            // over this collider.
            if (IsTouchInsideObject(eventData.pressEventCamera, eventData.position))
            {
                if(!eventData.dragging)
                    HandleTapEnded();
            }

            IsHolding = false;
            _touchCoordinator.OnTouchUp(gameObject);
        }

        private void OnDisable()
        {
            // A disabled object gets no pointer up, so the touch it took is released here.
            if (_touchCoordinator.IsTouchUpAllowed(gameObject))
            {
                _touchCoordinator.OnTouchUp(gameObject);
            }
        }

        private bool IsTouchInsideObject(Camera eventCamera, Vector2 pointerPosition)
        {
            // Cast a ray to determine if the input detected is on the gameobject or not.
            Ray inputRay = eventCamera.ScreenPointToRay(new Vector3(pointerPosition.x, pointerPosition.y));
            
            // Check if any object is affected in the input ray.
            RaycastHit[] hits = Physics.RaycastAll(inputRay);

            // Check all hitted objects.
            foreach (var hit in hits)
            {
                // Any collider hit along the whole ray counts, so the object matches even when
                // other colliders are in front of it.
                if (hit.collider.gameObject == gameObject)
                {
                    return true;
                }
            }           

            return false;
        }

        protected virtual void HandleTapStarted()
        {
            if(!enabled || disabled)
            {
                return;
            }

            var targetObject = (listener != null) ? listener : gameObject;

            // DontRequireReceiver avoids an error when no script on the target handles the
            // message; this component is passed as the argument.
            targetObject.SendMessage(tapEventPrefix + "OnObjectTapped", this, SendMessageOptions.DontRequireReceiver);
        }

        protected virtual void HandleTapHoldStarted()
        {
            if (!enabled || disabled)
            {
                return;
            }

            var targetObject = (listener != null) ? listener : gameObject;

            targetObject.SendMessage(tapEventPrefix + "OnObjectTapHoldStarted", this, SendMessageOptions.DontRequireReceiver);
        }

        protected virtual void HandleTapHoldEnded()
        {
            if (!enabled || disabled)
            {
                return;
            }

            var targetObject = (listener != null) ? listener : gameObject;

            targetObject.SendMessage(tapEventPrefix + "OnObjectTapHoldEnded", this, SendMessageOptions.DontRequireReceiver);
        }

        protected virtual void HandleTapEnded()
        {
            if (!enabled || disabled)
            {
                return;
            }

            var targetObject = (listener != null) ? listener : gameObject;

            targetObject.SendMessage(tapEventPrefix + "OnObjectTapEnded", this, SendMessageOptions.DontRequireReceiver);
        }
    }
}
