using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Belsavel.UI
{
    /// <summary>
    /// A UGUI button which will not trigger an event if it is the target of a pointer drag event.
    /// NOTE: That the button will trigger a OnPointerClick event even when the pointer is far from
    /// where it was initialized. As such, it cannot be used to detect drag threshold events, only to
    /// not allow it to be interacted with in the event of a drag. An example of this is a horizontal swipe
    /// view with buttons, where the buttons consume the drag event and will not scroll the swipe view.
    /// </summary>
    public class DragThroughButton : Button, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerClickHandler, IEventSystemHandler
    {
        /// <summary>
        /// Set when a drag begins and cleared when it ends or by the next click.
        /// </summary>
        bool _didDrag;

        public void OnBeginDrag( PointerEventData eventData )
        {
            _didDrag = true;
        }

        public void OnEndDrag( PointerEventData eventData )
        {
            _didDrag = false;
        }

        /// <summary>
        /// Implementing the drag handler makes this button the drag target, which is what keeps the
        /// drag from a parent swipe view.
        /// </summary>
        public void OnDrag( PointerEventData eventData ) {}

        public override void OnPointerClick( PointerEventData eventData )
        {
            // A click that arrives after a drag is swallowed once.
            if( _didDrag )
            {
                _didDrag = false;
                return;
            }
            base.OnPointerClick( eventData );
        }
    }
}
