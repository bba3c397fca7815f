/*
 * A minus/plus stepper for a float clamped to a minimum and maximum, with optional wrap-around, an
 * optional label and press-and-hold auto-repeat. Every change goes through the Value setter, which
 * clamps, updates button interactability and the label, and raises OnValueChanged. Awake hooks
 * pointer down, click and exit on both buttons: pointer down starts a hold coroutine that repeats
 * steps with growing speed and size, and click or exit stops it. When Continuous is off, changes
 * made during a hold are not reported until the hold ends; _coroutineChangedValue tracks that a
 * report is pending.
 */
using System;
using System.Collections;

using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

using Belsavel.Core;

namespace Belsavel.UI
{
    public class ValueStepper : MonoBehaviour
    {
        /// <summary>
        /// A serializable subclass, so the float event appears in the inspector.
        /// </summary>
        [Serializable]
        public class OnValueChangedEvent : UnityEvent<float> { }

        [SerializeField]
        [Header("Children UI")]
        private Button _minusButton;

        [SerializeField]
        private Button _plusButton;

        [Optional]
        [InspectorComment("Optional, if attached the label's text is set to current value; otherwise use OnValueChanged to refresh your UI.")]
        [SerializeField]
        private FontController _label;

        [SerializeField]
        [Header("Settings")]
        [InspectorComment("If enabled, value change events are sent immediately when the value changes during user interaction; otherwise waits for user interaction to end.")]
        private bool _continuous = true;

        [SerializeField]
        [InspectorComment("If enabled, the user pressing and holding on the stepper repeatedly alters value.")]
        private bool _autoRepeat = true;

        [SerializeField]
        [InspectorComment("If enabled, incrementing beyond MaximumValue sets value to MinimumValue; likewise, decrementing below MinimumValue sets value to MaximumValue.")]
        private bool _wraps;

        [SerializeField]
        private float _minimumValue;

        [SerializeField]
        private float _maximumValue = 100;

        [SerializeField]
        [InspectorComment("Amount that the value changes by when incremented/decremented.")]
        private float _stepValue = 1;

        private float _value;
        /// <summary>
        /// Set by the hold coroutine when a non-continuous hold has changed the value, so the next
        /// report fires even if that assignment itself leaves the value unchanged.
        /// </summary>
        private bool _coroutineChangedValue;
        /// <summary>
        /// Non-null while a hold is running; it is also the signal that suppresses reports when
        /// Continuous is off.
        /// </summary>
        private Coroutine _holdCoroutine;

        public OnValueChangedEvent OnValueChanged;

        #region Properties

        public float Value
        {
            get { return _value; }
            set
            {
                float previousValue = _value;
                // Every assignment is clamped; for example, with a range of 0 to 100, setting 130
                // stores 100.
                _value = Mathf.Clamp(value, MinimumValue, MaximumValue);

                // With Wraps on, both buttons stay enabled, since stepping past either end loops
                // around.
                _minusButton.interactable = Wraps || _value > MinimumValue;
                _plusButton.interactable = Wraps || _value < MaximumValue;

                if (_label != null)
                {
                    // The n0 format shows the value rounded, with no decimals and with group
                    // separators.
                    _label.text = _value.ToString("n0");
                }

                // A report is due when the value moved, or when a change held back during a hold
                // is still pending.
                bool valueWasChanged = (_value != previousValue) || _coroutineChangedValue;
                if (valueWasChanged)
                {
                    // During a non-continuous hold the event is withheld, and the pending flag is
                    // cleared only when the event actually fires.
                    if (Continuous || _holdCoroutine == null)
                    {
                        OnValueChanged.Invoke(_value);
                        _coroutineChangedValue = false;
                    }
                }
            }
        }

        public bool Continuous
        {
            get { return _continuous; }
            set { _continuous = value; }
        }

        public bool AutoRepeat
        {
            get { return _autoRepeat; }
            set
            {
                _autoRepeat = value;
                if (!_autoRepeat)
                {
                    // Turning auto-repeat off also ends any hold that is already running.
                    StopHoldCoroutine();
                }
            }
        }

        public bool Wraps
        {
            get { return _wraps; }
            set { _wraps = value; }
        }
        
        public float MinimumValue
        {
            get { return _minimumValue; }
            set
            {
                _minimumValue = value;

                // Raising the minimum above the maximum drags the maximum up with it; the two
                // setters call each other, but the recursion stops because the condition is then
                // false.
                if (_minimumValue > MaximumValue)
                {
                    MaximumValue = _minimumValue;
                }

                // Reassigning Value re-clamps it to the new range and refreshes the buttons and
                // label.
                Value = Value;
            }
        }

        public float MaximumValue
        {
            get { return _maximumValue; }
            set
            {
                _maximumValue = value;

                if (MinimumValue > _maximumValue)
                {
                    MinimumValue = _maximumValue;
                }

                Value = Value;
            }
        }

        public float StepValue
        {
            get { return _stepValue; }
            set { _stepValue = value; }
        }

        #endregion

        #region UnityLifecycle

        private void Awake()
        {
            EventTrigger.Entry minusTriggerDown = new EventTrigger.Entry();
            minusTriggerDown.eventID = EventTriggerType.PointerDown;
            // PointerDown starts a hold; PointerClick, which arrives on release over the same
            // button, ends the hold and applies one single step.
            minusTriggerDown.callback.AddListener(baseEventData => OnMinusButtonPointerDown());

            EventTrigger.Entry minusTriggerUp = new EventTrigger.Entry();
            minusTriggerUp.eventID = EventTriggerType.PointerClick;
            minusTriggerUp.callback.AddListener(baseEventData => OnMinusButtonPointerClick());

            EventTrigger.Entry plusTriggerDown = new EventTrigger.Entry();
            plusTriggerDown.eventID = EventTriggerType.PointerDown;
            plusTriggerDown.callback.AddListener(BaseEventData => OnPlusButtonPointerDown());

            EventTrigger.Entry plusTriggerUp = new EventTrigger.Entry();
            plusTriggerUp.eventID = EventTriggerType.PointerClick;
            plusTriggerUp.callback.AddListener(baseEventData => OnPlusButtonPointerClick());

            // Leaving a button ends any hold, since a release off the button sends no click.
            EventTrigger.Entry minusTriggerExit = new EventTrigger.Entry();
            minusTriggerExit.eventID = EventTriggerType.PointerExit;
            minusTriggerExit.callback.AddListener(baseEventData => OnButtonPointerExit());

            EventTrigger.Entry plusTriggerExit = new EventTrigger.Entry();
            plusTriggerExit.eventID = EventTriggerType.PointerExit;
            plusTriggerExit.callback.AddListener(baseEventData => OnButtonPointerExit());

            EventTrigger minusEvents = _minusButton.GetOrAddComponent<EventTrigger>();
            minusEvents.triggers.Add(minusTriggerDown);
            minusEvents.triggers.Add(minusTriggerUp);
            minusEvents.triggers.Add(minusTriggerExit);

            EventTrigger plusEvents = _plusButton.GetOrAddComponent<EventTrigger>();
            plusEvents.triggers.Add(plusTriggerDown);
            plusEvents.triggers.Add(plusTriggerUp);
            plusEvents.triggers.Add(plusTriggerExit);
        }

        private void OnDisable()
        {
            // Clearing the handle lets the next pointer down start a fresh hold.
            _holdCoroutine = null;
        }

        #endregion

        #region EventHandlers

        private void OnMinusButtonPointerDown()
        {       
            // Only one hold runs at a time, so a second pointer down while one is active is
            // ignored.
            if (AutoRepeat && _holdCoroutine == null)
            {
                _holdCoroutine = StartCoroutine(HoldingCoroutine(false));
            }
        }

        private void OnMinusButtonPointerClick()
        {
            // A click ends the hold and then adds one more single step, so a short tap moves
            // exactly one step. Because the hold handle is cleared first, the Value setter in that
            // step also reports any change held back during the hold.
            StopHoldCoroutine();
            Decrement();
        }

        private void OnPlusButtonPointerDown()
        {
            if (AutoRepeat && _holdCoroutine == null)
            {
                _holdCoroutine = StartCoroutine(HoldingCoroutine(true));
            }
        }

        private void OnPlusButtonPointerClick()
        {
            StopHoldCoroutine();
            Increment();
        }

        private void OnButtonPointerExit()
        {
            StopHoldCoroutine();
            if (_coroutineChangedValue)
            {
                // Reports a change held back during the hold.
                Value = Value;
            }
        }

        private IEnumerator HoldingCoroutine(bool incrementing)
        {
            // Half a second of holding passes before the first repeat, so a normal tap never
            // triggers one.
            yield return new WaitForSeconds(0.5f);

            float oldValue = Value;
            int multiplier = 1;
            float delay = 0.3f;
            int timesIncremented = 0;

            while (true)
            {
                // Every second repeat cuts the delay by 0.1s, down to a 0.1s floor, and doubles
                // the multiplier, capped at 1000. Repeats 1 to 4 step by 1, 2, 2 and 4, waiting
                // 0.3, 0.2, 0.2 and 0.1 seconds.
                if ((++timesIncremented % 2) == 0)
                {
                    if (delay > 0.1f)
                    {
                        delay = Mathf.Max((delay -= 0.1f), 0.1f);
                    }

                    multiplier = Mathf.Min(multiplier * 2, 1000);
                }

                if (incrementing)
                {
                    Increment(multiplier);
                }
                else
                {
                    Decrement(multiplier);
                }

                // oldValue is captured once before the loop, so this flags any difference from the
                // value at the start of the hold.
                if (!Continuous && oldValue != Value)
                {
                    _coroutineChangedValue = true;
                }

                yield return new WaitForSeconds(delay);
            }
        }

        #endregion
        
        private void Increment(int multiplier = 1)
        {
            float newValue = Value + StepValue * multiplier;
            // Wrapping only happens from the exact end: stepping 3 from 98 with a maximum of 100
            // clamps to 100, and only the next step from 100 jumps to the minimum.
            if (Wraps && newValue > MaximumValue && Value == MaximumValue)
            {
                newValue = MinimumValue;
            }

            Value = newValue;
        }

        private void Decrement(int multiplier = 1)
        {
            float newValue = Value - StepValue * multiplier;
            // This mirrors Increment: a step below the minimum clamps first, and the value wraps
            // to the maximum only when stepping from the minimum itself.
            if (Wraps && newValue < MinimumValue && Value == MinimumValue)
            {
                newValue = MaximumValue;
            }

            Value = newValue;
        }

        private void StopHoldCoroutine()
        {
            if (_holdCoroutine != null)
            {
                StopCoroutine(_holdCoroutine);
                _holdCoroutine = null;
            }
        }
    }
}
