namespace Belsavel.OrderEntityComponentSystem
{
	/// <summary>
	/// A piece of data an entity (e.g. an order) is made of; it is set up from its message.
	/// </summary>
	public interface IS8Component
	{
		void SetupWithMessage(object message);
	}
}
