// Stands in for UnityEngine.EventSystems components (UIBehaviour, EventSystem, raycasters, input modules, EventTrigger).
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour
	{
		protected virtual void Awake() { }
		protected virtual void OnEnable() { }
		protected virtual void Start() { }
		protected virtual void OnDisable() { }
		protected virtual void OnDestroy() { }
		public virtual bool IsActive() { return isActiveAndEnabled; }
	}

	public class EventSystem : UIBehaviour
	{
		public static EventSystem current { get; set; }
		public int pixelDragThreshold = 10;

		protected override void OnEnable() { if (current == null) current = this; }
		/// <summary>
		/// Disabling the current system leaves current null even when another EventSystem is
		/// enabled, whereas Unity then makes another enabled one current.
		/// </summary>
		protected override void OnDisable() { if (current == this) current = null; }

		// Asks every active raycaster what lies under the pointer; the topmost hit comes first.
		public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
		{
			raycastResults.Clear();
			foreach (var raycaster in BaseRaycaster.active.ToArray())
				if (raycaster != null && raycaster.IsActive()) raycaster.Raycast(eventData, raycastResults);
			// Only sortingOrder and then depth decide the order here; Unity's comparer also weighs
			// the raycasters' priorities, the sorting layer and distance.
			raycastResults.Sort((a, b) => a.sortingOrder != b.sortingOrder ? b.sortingOrder.CompareTo(a.sortingOrder) : b.depth.CompareTo(a.depth));
			for (int i = 0; i < raycastResults.Count; i++) { var r = raycastResults[i]; r.index = i; raycastResults[i] = r; }
		}

		void Update()
		{
			if (current != this) return;
			foreach (var module in GetComponents<BaseInputModule>())
				if (module.IsActive()) { module.Process(); break; }
		}
	}

	public abstract class BaseRaycaster : UIBehaviour
	{
		internal static readonly List<BaseRaycaster> active = new List<BaseRaycaster>();
		public virtual Camera eventCamera { get { return null; } }
		public abstract void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList);
		protected override void OnEnable() { if (!active.Contains(this)) active.Add(this); }
		protected override void OnDisable() { active.Remove(this); }
	}

	public abstract class BaseInputModule : UIBehaviour
	{
		protected EventSystem eventSystem { get { return GetComponent<EventSystem>(); } }
		public abstract void Process();

		protected static RaycastResult FindFirstRaycast(List<RaycastResult> candidates)
		{
			foreach (var r in candidates) if (r.gameObject != null) return r;
			return new RaycastResult();
		}
	}

	public abstract class PointerInputModule : BaseInputModule
	{
		protected Dictionary<int, PointerEventData> m_PointerData = new Dictionary<int, PointerEventData>();

		protected bool GetPointerData(int id, out PointerEventData data, bool create)
		{
			if (!m_PointerData.TryGetValue(id, out data) && create)
			{
				data = new PointerEventData(eventSystem) { pointerId = id };
				m_PointerData[id] = data;
				return true;
			}
			return false;
		}

		protected PointerEventData GetLastPointerEventData(int id)
		{
			PointerEventData data;
			GetPointerData(id, out data, false);
			return data;
		}

		// Turns the touches the host feeds into Input into pointer events on what lies under them.
		protected void ProcessTouches()
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				PointerEventData data;
				bool created = GetPointerData(touch.fingerId, out data, true);
				data.delta = created || touch.phase == TouchPhase.Began ? Vector2.zero : touch.position - data.position;
				data.position = touch.position;
				var results = new List<RaycastResult>();
				if (eventSystem != null) eventSystem.RaycastAll(data, results);
				var hit = FindFirstRaycast(results);
				data.pointerCurrentRaycast = hit;
				GameObject over = hit.gameObject;
				if (touch.phase == TouchPhase.Began) PressPointer(data, hit);
				else if (touch.phase == TouchPhase.Moved) { HandlePointerExitAndEnter(data, over); DragPointer(data); }
				else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) ReleasePointer(data, over, touch.phase == TouchPhase.Ended);
			}
		}

		void PressPointer(PointerEventData data, RaycastResult hit)
		{
			GameObject over = hit.gameObject;
			data.pressPosition = data.position;
			data.pointerPressRaycast = hit;
			data.eligibleForClick = true;
			data.dragging = false;
			HandlePointerExitAndEnter(data, over);
			data.pointerPress = ExecuteEvents.ExecuteHierarchy(over, data, ExecuteEvents.pointerDownHandler) ?? ExecuteEvents.GetEventHandler<IPointerClickHandler>(over);
			data.pointerDrag = ExecuteEvents.GetEventHandler<IDragHandler>(over);
		}

		void DragPointer(PointerEventData data)
		{
			if (data.pointerDrag == null) return;
			if (!data.dragging)
			{
				int threshold = eventSystem != null ? eventSystem.pixelDragThreshold : 10;
				if ((data.position - data.pressPosition).sqrMagnitude < threshold * threshold) return;
				ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.beginDragHandler);
				data.dragging = true;
			}
			ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.dragHandler);
		}

		void ReleasePointer(PointerEventData data, GameObject over, bool ended)
		{
			ExecuteEvents.Execute(data.pointerPress, data, ExecuteEvents.pointerUpHandler);
			var clickHandler = ExecuteEvents.GetEventHandler<IPointerClickHandler>(over);
			if (ended && data.eligibleForClick && data.pointerPress != null && data.pointerPress == clickHandler)
				ExecuteEvents.Execute(data.pointerPress, data, ExecuteEvents.pointerClickHandler);
			else if (ended && data.dragging)
				ExecuteEvents.ExecuteHierarchy(over, data, ExecuteEvents.dropHandler);
			if (data.dragging) ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.endDragHandler);
			data.eligibleForClick = false;
			data.dragging = false;
			data.pointerPress = null;
			data.pointerDrag = null;
			// A lifted finger leaves what it was over, as Unity sends exit events on touch up.
			HandlePointerExitAndEnter(data, null);
		}

		// Unity's enter/exit: exits from the objects the pointer left up to the common parent, enters into the new ones.
		protected void HandlePointerExitAndEnter(PointerEventData data, GameObject newEnterTarget)
		{
			if (newEnterTarget == null || data.pointerEnter == null)
			{
				foreach (var go in data.hovered.ToArray()) ExecuteEvents.Execute(go, data, ExecuteEvents.pointerExitHandler);
				data.hovered.Clear();
				if (newEnterTarget == null) { data.pointerEnter = null; return; }
			}
			if (data.pointerEnter == newEnterTarget) return;
			Transform commonRoot = null;
			for (var t = data.pointerEnter != null ? data.pointerEnter.transform : null; t != null && commonRoot == null; t = t.parent)
				if (newEnterTarget.transform.IsChildOf(t)) commonRoot = t;
			for (var t = data.pointerEnter != null ? data.pointerEnter.transform : null; t != null && t != commonRoot; t = t.parent)
			{
				ExecuteEvents.Execute(t.gameObject, data, ExecuteEvents.pointerExitHandler);
				data.hovered.Remove(t.gameObject);
			}
			data.pointerEnter = newEnterTarget;
			for (var t = newEnterTarget.transform; t != null && t != commonRoot; t = t.parent)
			{
				ExecuteEvents.Execute(t.gameObject, data, ExecuteEvents.pointerEnterHandler);
				data.hovered.Add(t.gameObject);
			}
		}
	}

	public class StandaloneInputModule : PointerInputModule
	{
		/// <summary>
		/// Only touches are turned into events; Unity's StandaloneInputModule also handles the
		/// mouse and keyboard or gamepad navigation, submit and cancel.
		/// </summary>
		public override void Process() { ProcessTouches(); }
	}

	/// <summary>
	/// The values match Unity's, but Scroll, UpdateSelected, Move, InitializePotentialDrag, Submit
	/// and Cancel are missing, so the EventTrigger here never fires those.
	/// </summary>
	public enum EventTriggerType
	{
		PointerEnter = 0, PointerExit = 1, PointerDown = 2, PointerUp = 3, PointerClick = 4, Drag = 5, Drop = 6,
		Select = 9, Deselect = 10, BeginDrag = 13, EndDrag = 14,
	}

	// Passes each pointer event on to the entries registered for its type.
	public class EventTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler, IBeginDragHandler,
		IDragHandler, IEndDragHandler, IDropHandler, ISelectHandler, IDeselectHandler
	{
		public class TriggerEvent : UnityEvent<BaseEventData> { }

		public class Entry
		{
			public EventTriggerType eventID = EventTriggerType.PointerClick;
			public TriggerEvent callback = new TriggerEvent();
		}

		List<Entry> m_Delegates;
		public List<Entry> triggers
		{
			get { return m_Delegates ?? (m_Delegates = new List<Entry>()); }
			set { m_Delegates = value; }
		}

		void Fire(EventTriggerType id, BaseEventData eventData)
		{
			foreach (var entry in triggers.ToArray())
				if (entry.eventID == id && entry.callback != null) entry.callback.Invoke(eventData);
		}

		public virtual void OnPointerEnter(PointerEventData eventData) { Fire(EventTriggerType.PointerEnter, eventData); }
		public virtual void OnPointerExit(PointerEventData eventData) { Fire(EventTriggerType.PointerExit, eventData); }
		public virtual void OnPointerDown(PointerEventData eventData) { Fire(EventTriggerType.PointerDown, eventData); }
		public virtual void OnPointerUp(PointerEventData eventData) { Fire(EventTriggerType.PointerUp, eventData); }
		public virtual void OnPointerClick(PointerEventData eventData) { Fire(EventTriggerType.PointerClick, eventData); }
		public virtual void OnBeginDrag(PointerEventData eventData) { Fire(EventTriggerType.BeginDrag, eventData); }
		public virtual void OnDrag(PointerEventData eventData) { Fire(EventTriggerType.Drag, eventData); }
		public virtual void OnEndDrag(PointerEventData eventData) { Fire(EventTriggerType.EndDrag, eventData); }
		public virtual void OnDrop(PointerEventData eventData) { Fire(EventTriggerType.Drop, eventData); }
		public virtual void OnSelect(BaseEventData eventData) { Fire(EventTriggerType.Select, eventData); }
		public virtual void OnDeselect(BaseEventData eventData) { Fire(EventTriggerType.Deselect, eventData); }
	}
}
