using System;

namespace ZALVEVO.Protobuf.Interfaces
{
	/// <summary>
	/// Base of the messages ported from .proto files; they travel like every other game message.
	/// </summary>
	[Serializable]
	public abstract class Message : Belsavel.Core.Protobuf.ProtobufMessage
	{
	}
}
