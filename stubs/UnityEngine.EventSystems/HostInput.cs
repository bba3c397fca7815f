// Stands in for the touch screen: the host's clicks on named objects and swipes, fed to the UI and to Input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
	public static partial class EngineHost
	{
		const float SwipeFrameTime = 1f / 30f;
		const int SwipeMoves = 6;

		// The open objects whose raycast blocker (a dialog's full-screen background) takes the touches meant for what
		// is drawn beneath them: the host's dialogs.
		public static Func<IEnumerable<GameObject>> RaycastBlockers;

		// Presses the active object of that name (a path "a/b" is allowed): pointer enter, down, up, click and exit reach its
		// handlers, so a Button fires onClick if it is interactable. False if nothing there took the click, or a
		// blocker drawn above it took it (said on the console).
		public static bool Click(string objectName)
		{
			var go = GameObject.Find(objectName);
			if (go == null) return false;
			var blocker = RaycastBlockers?.Invoke().FirstOrDefault(b => !go.transform.IsChildOf(b.transform) && DrawnAbove(b.transform, go.transform));
			if (blocker != null)
			{
				Console.WriteLine("[Input] " + objectName + " is under " + blocker.name + ", which takes the click");
				return false;
			}
			var data = new PointerEventData(EventSystem.current) { position = ScreenCenter(go), eligibleForClick = true };
			data.pressPosition = data.position;
			data.pointerEnter = go;
			for (var t = go.transform; t != null; t = t.parent)
			{
				ExecuteEvents.Execute(t.gameObject, data, ExecuteEvents.pointerEnterHandler);
				data.hovered.Add(t.gameObject);
			}
			try
			{
				var pressed = ExecuteEvents.ExecuteHierarchy(go, data, ExecuteEvents.pointerDownHandler) ?? ExecuteEvents.GetEventHandler<IPointerClickHandler>(go);
				data.pointerPress = pressed;
				ExecuteEvents.Execute(pressed, data, ExecuteEvents.pointerUpHandler);
				if (pressed == null || pressed != ExecuteEvents.GetEventHandler<IPointerClickHandler>(go)) return false;
				foreach (var button in pressed.GetComponents<Button>()) if (!button.IsInteractable()) return false;
				ExecuteEvents.Execute(pressed, data, ExecuteEvents.pointerClickHandler);
				return true;
			}
			finally
			{
				// The finger lifts off what it touched: exit events, as Unity sends on touch up.
				foreach (var hovered in data.hovered) ExecuteEvents.Execute(hovered, data, ExecuteEvents.pointerExitHandler);
			}
		}

		// Drags one finger (and the left mouse button) from one screen point to another over a few frames.
		public static void Swipe(Vector2 from, Vector2 to)
		{
			Vector2 last = from;
			for (int i = 0; i <= SwipeMoves + 1; i++)
			{
				Vector2 at = i == 0 ? from : Vector2.Lerp(from, to, Mathf.Min(1f, i / (float)SwipeMoves));
				var phase = i == 0 ? TouchPhase.Began : i == SwipeMoves + 1 ? TouchPhase.Ended : TouchPhase.Moved;
				Input.SetTouches(new Touch { fingerId = 0, position = at, deltaPosition = at - last, phase = phase, tapCount = 1 });
				Input.SetMouse(at);
				if (phase != TouchPhase.Moved) Input.SetKey(KeyCode.Mouse0, phase == TouchPhase.Began);
				last = at;
				Step(SwipeFrameTime);
			}
		}

		// Unity's draw order: what a canvas holds over what none holds, then by the root canvases' sorting order, then by
		// the hierarchy (the later object over the earlier, a child over its parent).
		static bool DrawnAbove(Transform a, Transform b)
		{
			Canvas ca = a.GetComponentInParent<Canvas>(), cb = b.GetComponentInParent<Canvas>();
			if (ca == null || cb == null) return cb == null && ca != null;
			if (ca.rootCanvas.sortingOrder != cb.rootCanvas.sortingOrder) return ca.rootCanvas.sortingOrder > cb.rootCanvas.sortingOrder;
			List<int> pa = Places(a), pb = Places(b);
			for (int i = 0; i < pa.Count && i < pb.Count; i++) if (pa[i] != pb[i]) return pa[i] > pb[i];
			return pa.Count > pb.Count;
		}

		static List<int> Places(Transform t)
		{
			var places = new List<int>();
			for (; t != null; t = t.parent) places.Insert(0, t.GetSiblingIndex());
			return places;
		}

		static Vector2 ScreenCenter(GameObject go)
		{
			var rect = go.transform as RectTransform;
			if (rect == null) return new Vector2(Screen.width / 2f, Screen.height / 2f);
			var corners = new Vector3[4];
			rect.GetWorldCorners(corners);
			Vector3 center = (corners[0] + corners[2]) / 2f;
			var canvas = go.GetComponentInParent<Canvas>();
			return canvas != null && canvas.worldCamera != null ? RectTransformUtility.WorldToScreenPoint(canvas.worldCamera, center) : (Vector2)center;
		}
	}
}
