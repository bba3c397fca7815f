/*
 * Marks a scene object with a bouncing arrow as an undoable game action. The constructor only
 * stores settings. Execute attaches or reuses a BouncingArrowBehaviour on the target, copies the
 * settings onto it, and can clear the current selection first. Undo destroys that component, while
 * Stop does nothing, so ending the action leaves the arrow in place.
 */
using UnityEngine;
using Belsavel.InputHandling;
using Belsavel.Core;
using Belsavel.CellBoard;

namespace Belsavel.Actions
{
  public class GameActionHighlightTransform : IGameAction
  {
    private Transform _transform;
    private float _bounceDuration;
    private bool _dismissOnAnyTouch;
    private Direction _direction;
    private Vector3 _offset;
    private bool _selectionManagerDeselect;
    private bool _destroyIfTargetLost;
    
    private BouncingArrowBehaviour _bouncingArrowBehaviour;
    
    /// <summary>
    /// The default duration of 0 is passed on unchanged as AutomaticDismissDuration, and the
    /// parameter spelled dissmissOnAnyTouch feeds _dismissOnAnyTouch.
    /// </summary>
    public GameActionHighlightTransform(Transform transform, bool dissmissOnAnyTouch = true, float duration = 0.0f, 
      Direction direction = Direction.Down, Vector3 offset = new Vector3(), bool selectionManagerDeselect = true, bool destroyIfTargetLost = false)
    {
      _transform = transform;
      _bounceDuration = duration;
      _dismissOnAnyTouch = dissmissOnAnyTouch;
      _direction = direction;
      _offset = offset;
      _selectionManagerDeselect = selectionManagerDeselect;
      _destroyIfTargetLost = destroyIfTargetLost;
    }
    
    public void Execute()
    {
      // A missing target makes Execute a no-op and leaves _bouncingArrowBehaviour null, so a later
      // Undo also does nothing.
      if (_transform == null)
      {
        return;
      }
      
      if (_selectionManagerDeselect)
      {
        // Most likely the currently selected item is irrelevant if we are highlighting something.
        SelectionManager.Instance.Deselect();
      }
      
      // GetOrAddComponent reuses an arrow already on the object, so a second Execute reconfigures
      // that arrow instead of stacking another one.
      _bouncingArrowBehaviour = _transform.gameObject.GetOrAddComponent<BouncingArrowBehaviour>();
      _bouncingArrowBehaviour.AutomaticDismissDuration = _bounceDuration;
      _bouncingArrowBehaviour.DismissOnAnyTouch = _dismissOnAnyTouch;
      _bouncingArrowBehaviour.Direction = _direction;
      _bouncingArrowBehaviour.Offset = _offset;
      _bouncingArrowBehaviour.DestroyIfTargetLost = _destroyIfTargetLost;
    }

    // Stop the currently executing action
    public void Stop()
    {
    }
    
    // Called when the action is back in history and no state that was affected must remain
    public void Undo()
    {
      // Clearing the reference after destroying it makes a repeated Undo harmless.
      if (_bouncingArrowBehaviour != null)
      {
        GameObject.Destroy(_bouncingArrowBehaviour);
        _bouncingArrowBehaviour = null;
      }
    }
  }
}
