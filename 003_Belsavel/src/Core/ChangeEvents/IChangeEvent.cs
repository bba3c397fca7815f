using Belsavel.Core.Protobuf;
using Belsavel.Core.API;

namespace Belsavel.Core.ChangeEvents
{
	/// <summary>
	/// Interface for a class that handles a Change Event
	/// </summary>
	public interface IChangeEvent : ISerializableByteArray
	{
		/// <summary>
		/// Gets the change event message.
		/// </summary>
		/// <value>The change event message.</value>
		ChangeEventMessage ChangeEventMessage { get; }
	}
}
