namespace Belsavel.OrderEntityComponentSystem
{
	/// <summary>
	/// A component whose data is a message of type TMessage.
	/// </summary>
	public abstract class S8Component<TMessage> : IS8Component where TMessage : class
	{
		protected TMessage DataSource { get; private set; }

		public void SetupWithMessage(object message)
		{
			SetDataSource(message as TMessage);
		}

		protected virtual void SetDataSource(TMessage message)
		{
			DataSource = message;
		}
	}
}
