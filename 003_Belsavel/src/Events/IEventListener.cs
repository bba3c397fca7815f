using UnityEngine;

namespace Belsavel.Events
{
    /// <summary>
    /// Attach wires the listener to its events; Detach should undo every attachment made.
    /// </summary>
    public interface IEventListenerBase
    {
        /// <summary>
        /// Attach an instance of the IEventListener to a specific set of Actions.  Depending on the implementation multiple
        /// Actions may need to be wired up.
        /// </summary>
        void AttachToEvents();

        /// <summary>
        /// Detaches any events that have been attached.
        /// </summary>
        void DetachFromEvents();
    }

    /// <summary>
    /// Listener that receives events of type T.
    /// </summary>
    public interface IEventListener<T> : IEventListenerBase
    {
        /// <summary>
        /// Called whenever an even ts been received.
        /// </summary>
        void OnEventReceived(T eventReceived);
    }
}
