/*
 * Relays per-object drag, rotate, remove and edit-mode notifications as static events. Listeners
 * subscribe once and receive the grid item that raised each one. Each private handler forwards
 * this object's IEditableGridItem together with the dragged object's world position or the rotated
 * object's local rotation. Every event is initialized with an empty delegate, so it can be raised
 * without a null check.
 */
using UnityEngine;
using System;
using Belsavel.Core;
using Belsavel.InputHandling;
using Belsavel.Character;
using Belsavel.Tutorial;

namespace Belsavel.CellBoard
{
    [RequireComponent(typeof(IGridObject))]
    public class CellEventManager : MonoBehaviour
    {	
        public delegate void CellDragCallback(IEditableGridItem cell, Vector3 position);
        public static event CellDragCallback OnCellDragStarted = (cell, position) => {};
        public static event CellDragCallback OnCellDragUpdated = (cell, position) => {};
        public static event CellDragCallback OnCellDragEnded = (cell, position) => {};

        public delegate void CellRotateCallback(IEditableGridItem cell, Quaternion rotation);
        public static event CellRotateCallback OnCellRotated = (cell, rotation) => {};

        public static event Action<IEditableGridItem> OnCellRemoved = (cell) => {};

        public static event Action<IEditableGridItem> OnDidEnterCellEditMode = (cell) => {};
        public static event Action<IEditableGridItem> OnWillLeaveCellEditMode = (cell) => {};
        public static event Action<IEditableGridItem> OnDidLeaveCellEditMode = (cell) => {};

        private IEditableGridItem _editableGridItem;
        public IEditableGridItem EditableGridItem
        {
            get
            {
                // Looked up on first access and cached in the field for later calls.
                if (_editableGridItem == null)
                {
                    _editableGridItem = gameObject.GetComponent<IEditableGridItem>();
                }
                return _editableGridItem;
            }
        }

        private void OnDragStarted(DraggableObject draggableObject)
        {
            // Drag events report the world position of the dragged object's transform.
            CellEventManager.OnCellDragStarted(this.EditableGridItem, draggableObject.transform.position);
        }

        private void OnDragUpdated(DraggableObject draggableObject)
        {
            CellEventManager.OnCellDragUpdated(this.EditableGridItem, draggableObject.transform.position);
        }

        private void OnDragEnded(DraggableObject draggableObject)
        {
            CellEventManager.OnCellDragEnded(this.EditableGridItem, draggableObject.transform.position);
        }

        private void OnObjectRotated(RotatableObject rotatableObject)
        {
            // Rotation uses localRotation, so it is relative to the parent rather than world
            // space.
            CellEventManager.OnCellRotated(this.EditableGridItem, rotatableObject.transform.localRotation);
        }

        private void CellRemoved()
        {
            CellEventManager.OnCellRemoved(this.EditableGridItem);
        }

        private void DidEnterCellEditMode()
        {
            CellEventManager.OnDidEnterCellEditMode(this.EditableGridItem);
        }

        private void WillLeaveCellEditMode()
        {
            CellEventManager.OnWillLeaveCellEditMode(this.EditableGridItem);
        }

        private void DidLeaveCellEditMode()
        {
            CellEventManager.OnDidLeaveCellEditMode(this.EditableGridItem);
        }
    }
}
