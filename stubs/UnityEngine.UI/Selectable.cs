// Stands in for UnityEngine.UI controls (Selectable, Button, Toggle, ToggleGroup, Slider, InputField): their events really fire.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[Serializable]
	public struct SpriteState
	{
		public Sprite highlightedSprite { get; set; }
		public Sprite pressedSprite { get; set; }
		public Sprite disabledSprite { get; set; }
	}

	public class Selectable : UIBehaviour
	{
		[SerializeField] bool m_Interactable = true;
		[SerializeField] Graphic m_TargetGraphic;

		public Graphic targetGraphic { get { return m_TargetGraphic; } set { m_TargetGraphic = value; } }
		public Image image { get { return m_TargetGraphic as Image; } set { m_TargetGraphic = value; } }
		public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }
		public SpriteState spriteState { get; set; }

		// Interactable, and no enclosing canvas group forbids it.
		public virtual bool IsInteractable()
		{
			if (!m_Interactable) return false;
			for (var t = transform; t != null; t = t.parent)
			{
				var group = t.GetComponent<CanvasGroup>();
				if (group != null && group.enabled)
				{
					if (!group.interactable) return false;
					if (group.ignoreParentGroups) break;
				}
			}
			return true;
		}
	}

	public class Button : Selectable, IPointerClickHandler
	{
		[Serializable]
		public class ButtonClickedEvent : UnityEvent { }

		ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
		public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			// Any pointer button clicks here, unlike Unity, where only the left button presses a
			// button.
			if (IsActive() && IsInteractable()) m_OnClick.Invoke();
		}
	}

	public class Toggle : Selectable, IPointerClickHandler
	{
		[Serializable]
		public class ToggleEvent : UnityEvent<bool> { }

		public ToggleEvent onValueChanged = new ToggleEvent();
		[SerializeField] bool m_IsOn;
		ToggleGroup m_Group;

		public ToggleGroup group
		{
			get { return m_Group; }
			set
			{
				if (m_Group != null) m_Group.UnregisterToggle(this);
				m_Group = value;
				if (m_Group != null)
				{
					m_Group.RegisterToggle(this);
					if (m_IsOn) m_Group.NotifyToggleOn(this);
				}
			}
		}

		// As in Unity, a toggle joins its group while enabled (so a cloned dialog's toggles join the cloned group).
		protected override void OnEnable() { if (m_Group != null) m_Group.RegisterToggle(this); }
		protected override void OnDisable() { if (m_Group != null) m_Group.UnregisterToggle(this); }

		public bool isOn { get { return m_IsOn; } set { Set(value, true); } }

		internal void Set(bool value, bool sendCallback)
		{
			if (m_IsOn == value) return;
			// A group that may not be left empty keeps its last toggle on.
			if (!value && m_Group != null && !m_Group.allowSwitchOff && !m_Group.AnyOtherOn(this)) return;
			m_IsOn = value;
			if (value && m_Group != null) m_Group.NotifyToggleOn(this);
			if (sendCallback) onValueChanged.Invoke(m_IsOn);
		}

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			// As with Button, any pointer button toggles here, where Unity accepts only the left
			// button.
			if (IsActive() && IsInteractable()) isOn = !isOn;
		}
	}

	public class ToggleGroup : UIBehaviour
	{
		public bool allowSwitchOff;
		readonly List<Toggle> m_Toggles = new List<Toggle>();

		internal void RegisterToggle(Toggle toggle) { if (!m_Toggles.Contains(toggle)) m_Toggles.Add(toggle); }
		internal void UnregisterToggle(Toggle toggle) { m_Toggles.Remove(toggle); }
		internal bool AnyOtherOn(Toggle toggle) { return m_Toggles.Any(t => t != toggle && t.isOn); }

		internal void NotifyToggleOn(Toggle toggle)
		{
			foreach (var t in m_Toggles.ToArray()) if (t != toggle) t.Set(false, true);
		}

		public bool AnyTogglesOn() { return m_Toggles.Any(t => t.isOn); }

		public void SetAllTogglesOff()
		{
			bool old = allowSwitchOff;
			allowSwitchOff = true;
			foreach (var t in m_Toggles.ToArray()) t.isOn = false;
			allowSwitchOff = old;
		}
	}

	public class Slider : Selectable
	{
		[Serializable]
		public class SliderEvent : UnityEvent<float> { }

		[SerializeField] float m_MinValue;
		[SerializeField] float m_MaxValue = 1f;
		[SerializeField] bool m_WholeNumbers;
		[SerializeField] float m_Value;
		SliderEvent m_OnValueChanged = new SliderEvent();

		public SliderEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
		public float minValue { get { return m_MinValue; } set { m_MinValue = value; Set(m_Value); } }
		public float maxValue { get { return m_MaxValue; } set { m_MaxValue = value; Set(m_Value); } }
		public bool wholeNumbers { get { return m_WholeNumbers; } set { m_WholeNumbers = value; Set(m_Value); } }
		public float value { get { return m_Value; } set { Set(value); } }

		void Set(float input)
		{
			float v = Mathf.Clamp(input, Mathf.Min(m_MinValue, m_MaxValue), Mathf.Max(m_MinValue, m_MaxValue));
			if (m_WholeNumbers) v = Mathf.Round(v);
			if (m_Value == v) return;
			m_Value = v;
			m_OnValueChanged.Invoke(v);
		}
	}

	public class InputField : Selectable
	{
		public enum CharacterValidation { None, Integer, Decimal, Alphanumeric, Name, EmailAddress }

		[SerializeField] string m_Text = string.Empty;
		public CharacterValidation characterValidation { get; set; }
		public TouchScreenKeyboardType keyboardType { get; set; }

		// Characters the validation refuses are dropped, as typing them would be refused.
		public string text
		{
			get { return m_Text; }
			set
			{
				value = value ?? string.Empty;
				// Only Integer validation filters text set in code, and char.IsDigit also lets
				// non-ASCII digits through; Unity's setter applies every validation type, and its
				// integer check takes only '0' to '9'.
				if (characterValidation == CharacterValidation.Integer)
					value = new string(value.Where((c, i) => char.IsDigit(c) || (c == '-' && i == 0)).ToArray());
				m_Text = value;
			}
		}
	}
}
