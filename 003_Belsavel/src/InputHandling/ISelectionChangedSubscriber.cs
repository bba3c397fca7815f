using UnityEngine;

namespace Belsavel.InputHandling {
    //! Subscriber that responds to changes in touch selection.
    //! ISelectionChangedSubscribers have the same concept as ISelectionSubscribers,
    // with the difference that OnManagedSelectionWillChange() is invoked before OnSelected()
    //! or OnUnselected() has been invoked.
    public interface ISelectionChangedSubscriber : ISelectionSubscriber {

        //! Called on an interface before a touched object is changed.
        //! @note oldSelection is guaranteed to be the object returned in most recent
        //! call to OnManagedSelectionWillChange(), or in most recent call to OnSelected()
        //! if OnManagedSelectionWillChange() has not been invoked.
        //! @note newSelection can return either a GameObject, or null if the touch
        //! is ending as a result of the current touch-event.
        void OnManagedSelectionWillChange(GameObject oldSelection, GameObject newSelection);
    }
}
