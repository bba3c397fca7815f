using System;

namespace ProtocBuilder
{
	/// <summary>
	/// Which side sends a message ported from a .proto file.
	/// </summary>
	public enum MessageDirection
	{
		Bidirectional,
		ServerOutgoing,
		ServerIncoming
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class MessageInfoAttribute : Attribute
	{
		public MessageDirection Direction { get; private set; }

		public MessageInfoAttribute(MessageDirection direction)
		{
			Direction = direction;
		}
	}
}
