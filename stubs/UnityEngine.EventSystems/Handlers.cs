// Stands in for UnityEngine.EventSystems handler interfaces, event data and ExecuteEvents: handlers are really called.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler { }
	public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
	public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
	public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
	public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
	public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
	public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
	public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
	public interface IDropHandler : IEventSystemHandler { void OnDrop(PointerEventData eventData); }
	public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
	public interface IDeselectHandler : IEventSystemHandler { void OnDeselect(BaseEventData eventData); }

	public class BaseEventData
	{
		protected readonly EventSystem m_EventSystem;
		public BaseEventData(EventSystem eventSystem) { m_EventSystem = eventSystem; }
		public bool used { get; private set; }
		/// <summary>
		/// There is no Reset as on Unity's event data, so once used is set nothing clears it; since
		/// the input module keeps one PointerEventData per finger, it stays used for that finger's
		/// later events.
		/// </summary>
		public void Use() { used = true; }
	}

	public class PointerEventData : BaseEventData
	{
		public List<GameObject> hovered = new List<GameObject>();
		public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
		public int pointerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 delta { get; set; }
		public Vector2 pressPosition { get; set; }
		public bool dragging { get; set; }
		public bool eligibleForClick { get; set; }
		public RaycastResult pointerCurrentRaycast { get; set; }
		public RaycastResult pointerPressRaycast { get; set; }
		public GameObject pointerEnter { get; set; }
		public GameObject pointerPress { get; set; }
		public GameObject pointerDrag { get; set; }
		public Camera pressEventCamera { get { return pointerPressRaycast.module != null ? pointerPressRaycast.module.eventCamera : null; } }
	}

	public struct RaycastResult
	{
		public BaseRaycaster module;
		public float depth;
		public int sortingOrder;
		public int index;
		public Vector2 screenPosition;
		public GameObject gameObject { get; set; }
		public bool isValid { get { return module != null && gameObject != null; } }
	}

	public static class ExecuteEvents
	{
		public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

		public static readonly EventFunction<IPointerEnterHandler> pointerEnterHandler = (h, e) => h.OnPointerEnter((PointerEventData)e);
		public static readonly EventFunction<IPointerExitHandler> pointerExitHandler = (h, e) => h.OnPointerExit((PointerEventData)e);
		public static readonly EventFunction<IPointerDownHandler> pointerDownHandler = (h, e) => h.OnPointerDown((PointerEventData)e);
		public static readonly EventFunction<IPointerUpHandler> pointerUpHandler = (h, e) => h.OnPointerUp((PointerEventData)e);
		public static readonly EventFunction<IPointerClickHandler> pointerClickHandler = (h, e) => h.OnPointerClick((PointerEventData)e);
		public static readonly EventFunction<IBeginDragHandler> beginDragHandler = (h, e) => h.OnBeginDrag((PointerEventData)e);
		public static readonly EventFunction<IDragHandler> dragHandler = (h, e) => h.OnDrag((PointerEventData)e);
		public static readonly EventFunction<IEndDragHandler> endDragHandler = (h, e) => h.OnEndDrag((PointerEventData)e);
		public static readonly EventFunction<IDropHandler> dropHandler = (h, e) => h.OnDrop((PointerEventData)e);
		public static readonly EventFunction<ISelectHandler> selectHandler = (h, e) => h.OnSelect(e);
		public static readonly EventFunction<IDeselectHandler> deselectHandler = (h, e) => h.OnDeselect(e);

		static List<T> Handlers<T>(GameObject go) where T : class, IEventSystemHandler
		{
			var list = new List<T>();
			if (go == null || !go.activeInHierarchy) return list;
			foreach (var c in go.GetComponents<Component>())
			{
				var b = c as Behaviour;
				if (c is T h && (b == null || b.isActiveAndEnabled)) list.Add(h);
			}
			return list;
		}

		// Calls every enabled handler of type T on the target; true if there was one. A handler that throws is logged, as in Unity.
		public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : class, IEventSystemHandler
		{
			var handlers = Handlers<T>(target);
			foreach (var h in handlers)
			{
				try { functor(h, eventData); }
				catch (System.Exception e) { Debug.LogException(e); }
			}
			return handlers.Count > 0;
		}

		// Walks up from root to the first object with a handler of type T, executes it there and returns that object.
		public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction) where T : class, IEventSystemHandler
		{
			var go = GetEventHandler<T>(root);
			if (go != null) Execute(go, eventData, callbackFunction);
			return go;
		}

		public static bool CanHandleEvent<T>(GameObject go) where T : class, IEventSystemHandler { return Handlers<T>(go).Count > 0; }

		public static GameObject GetEventHandler<T>(GameObject root) where T : class, IEventSystemHandler
		{
			for (var t = root != null ? root.transform : null; t != null; t = t.parent)
				if (CanHandleEvent<T>(t.gameObject)) return t.gameObject;
			return null;
		}
	}
}
