/*
 * Moves a view under its ViewManager while it keeps following the parent it came from.
 * PushParentData records the old parent at the front of a list and queues a move to the end of the
 * ViewManager's children. RefreshInHierarchy applies a queued move. Each frame, Update shifts the
 * view by how far the front parent's bottom-left world corner has moved.
 */
using UnityEngine;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.UI {
	public class ViewReparentStackBehaviour : MonoBehaviour {
		private class ParentData {
			public int siblingIndex;
			public RectTransform parent;
			public Vector2 anchoredPosition;
		}

		private ParentData _moveTarget;
		/// <summary>
		/// The newest record sits at index 0, and corner tracking uses only that entry.
		/// </summary>
		private List<ParentData> _parentDataList = new List<ParentData>();
		private RectTransform _rectTransform;
		private ViewManager _parentViewManager;
		private Canvas _parentCanvas;
		private Vector2 _previousPosition;

		private RectTransform RectTransform {
			get {
				if (_rectTransform == null) {
					_rectTransform = GetComponent<RectTransform>();
				}
				return _rectTransform;
			}
		}

		private ViewManager ParentViewManager {
			get {
				if (_parentViewManager == null) {
					_parentViewManager = GetComponentInParent<ViewManager>();
				}
				return _parentViewManager;
			}
		}

		private Canvas ParentCanvas {
			get {
				if (_parentCanvas == null) {
					_parentCanvas = GetComponentInParent<Canvas>();
				}
				return _parentCanvas;
			}
		}

		private void Update() {
			if (_parentDataList.Count > 0) {
				Vector2 movementDelta = GetMovementDelta();
				Vector2 anchoredPosition = RectTransform.anchoredPosition;
				RectTransform.anchoredPosition = new Vector2(anchoredPosition.x + movementDelta.x, anchoredPosition.y + movementDelta.y);
				StorePreviousPosition();
			}
		}

		public void RemoveParentData(int index)
		{
			if(index == 0)
			{
				// Removing the front record makes it the move target, so the next
				// RefreshInHierarchy returns the view to that parent.
				_moveTarget = _parentDataList.GetFirst();
			}
			_parentDataList.RemoveAt(index);
		}

		public void PushParentData() {
			ParentData parentData = new ParentData();
			parentData.parent = transform.parent as RectTransform;
			parentData.siblingIndex = transform.GetSiblingIndex();
			parentData.anchoredPosition = RectTransform.anchoredPosition;
			_parentDataList.Insert(0, parentData);

			_moveTarget = new ParentData();
			_moveTarget.parent = ParentViewManager.transform as RectTransform;
			// Using the child count as the index places the view last, so it is drawn above its
			// siblings.
			_moveTarget.siblingIndex = ParentViewManager.transform.childCount;
			_moveTarget.anchoredPosition = RectTransform.anchoredPosition;
		}

		public void RefreshInHierarchy() {
			if (_moveTarget == null) {
				return;
			}

			// Keeps the world position while reparenting, then resets the corner baseline so the
			// move is not counted as motion.
			RectTransform.SetParent(_moveTarget.parent, true);
			RectTransform.SetSiblingIndex(_moveTarget.siblingIndex);
			RectTransform.anchoredPosition = _moveTarget.anchoredPosition;
			_moveTarget = null;
			StorePreviousPosition();
		}


		private Vector2 GetMovementDelta() {
			Vector3[] worldCorners = new Vector3[4];
			_parentDataList.GetFirst().parent.GetWorldCorners(worldCorners);
			Vector2 currentPosition = new Vector2(worldCorners[0].x, worldCorners[0].y);
			Vector3 canvasScale = ParentCanvas.transform.localScale;
			// Dividing by the canvas scale turns world units into anchored units: a corner that
			// moves from x 100 to 110 on a canvas scaled by 0.5 gives a delta of 20.
			return new Vector2((currentPosition.x - _previousPosition.x) * 1f / canvasScale.x, (currentPosition.y - _previousPosition.y) * 1f / canvasScale.y);
		}

		private void StorePreviousPosition() {
			if(_parentDataList.IsEmpty()) {
				return;
			}
			Vector3[] worldCorners = new Vector3[4];
			_parentDataList.GetFirst().parent.GetWorldCorners(worldCorners);
			_previousPosition = new Vector2(worldCorners[0].x, worldCorners[0].y);
		}
	}
}
