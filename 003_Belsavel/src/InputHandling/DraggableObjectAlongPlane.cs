using Belsavel.Core;
using UnityEngine;

namespace Belsavel.InputHandling {
  [RequireComponent(typeof(Collider))]
  public class DraggableObjectAlongPlane : DraggableObject {
    /// <summary>
    /// Only hits on these layers move the object; a miss leaves it where it is for that frame.
    /// </summary>
    public LayerMask dragAlongLayerMask = default(LayerMask);
    public float raycastDistance = 100.0f;

    GameObjectSelectionTouchValidator _editModeValidator;

    /// <summary>
    /// The validator lives on the TouchInput object and is shared by every draggable, so it is
    /// fetched or created once here.
    /// </summary>
    protected override void HandleAwake() {
      // Add an input validator to if the game is in edit mode and editing a different object.
      _editModeValidator = TouchInput.Instance.gameObject.GetOrAddComponent<GameObjectSelectionTouchValidator>();
    }

    void OnEnable() {
      // Add an input validator to if the game is in edit mode and editing a different object.
      _editModeValidator.selectedGameObject = gameObject;
      // Enabling this object makes it the selection and rejects touches that land on it.
      TouchInput.Instance.touchValidators.Add(_editModeValidator);
      // Drops any touch already in progress so it is re-checked against the new validator.
      TouchInput.Instance.InvalidateCurrentTouch();
    }

    void OnDisable() {
      // Remove the validator if the currently selected game object is this.
      if (_editModeValidator.selectedGameObject == gameObject)
        _editModeValidator.selectedGameObject = null;
      // Remove the input validator.
      TouchInput.Instance.touchValidators.Remove(_editModeValidator);
    }

    protected override void DragObject(Camera eventCamera, Vector2 pointerPosition) {
      Vector3 currentPosition = transform.position;
      RaycastHit hit = new RaycastHit();

      if (Physics.Raycast(eventCamera.ScreenPointToRay(pointerPosition), out hit, raycastDistance, dragAlongLayerMask))
        transform.position = new Vector3(hit.point.x, currentPosition.y, hit.point.z);

      HandleDragUpdated();
    }
  }
}
