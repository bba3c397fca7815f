namespace Belsavel.Core.ChangeEvents
{
	/// <summary>
	/// Interface to implement to be able to apply any changes to a change event before it is committed.
	/// Use this to modify the change event message before it is sent out.
	/// </summary>
	public interface IChangeEventPreCommitHook
	{
		/// <summary>
		/// Edits the change event before it is submitted to the server. Use this method to make any last
		/// changs to the message that will be sent to the server.
		/// </summary>
		/// <returns>The updated change event.</returns>
		/// <param name="eventMessage">Event message.</param>
		/// <param name="eventVersion">Event version.</param>
		IChangeEvent EditChangeEventBeforeSubmit(IChangeEvent eventMessage, uint eventVersion);
	}
}
