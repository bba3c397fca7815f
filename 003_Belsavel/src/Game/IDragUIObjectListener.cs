/*
 * Receives a UI object's drag lifecycle (begin, each drag step and end) plus the pointer's
 * release, each call carrying Unity's PointerEventData for that moment.
 */
using UnityEngine.EventSystems;
using UnityEngine;
using Belsavel.Game.UI;

namespace Belsavel.Game
{
    /// <summary>
    /// Interface to define a draggable boost. 
    /// </summary>
    public interface IDragUIObjectListener
    {
        void OnUIObjectBeginDrag (PointerEventData eventData);
        void OnUIObjectDrag (PointerEventData eventData);
        void OnUIObjectEndDrag (PointerEventData eventData);
        void OnPointerUp(PointerEventData eventData);
    }
}
