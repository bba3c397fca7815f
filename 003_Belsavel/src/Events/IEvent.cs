namespace Belsavel.Events
{
	/// <summary>
	/// Definition of an IEvent.
	/// </summary>
	public interface IEvent
	{
        /// <summary>
        /// Returns the name used to match this event to listeners.
        /// </summary>
        string GetEventIdentifier();
    }
    /// <summary>
    /// Listeners attach, receive events, then detach when done.
    /// </summary>
    public interface IEventListener
	{
		/// <summary>
		/// Attachs this object to events that it should listen to.
		/// </summary>
        void AttachToEvents();

		/// <summary>
		/// Handle the received event
		/// </summary>
		/// <param name='eventReceived'>
		/// An IEvent
		/// </param>
		void OnEventReceived (IEvent eventReceived);

		/// <summary>
		/// Detachs this object from any events that it has been subscribed to.
		/// </summary>
		void DetachFromEvents();
	}
}
