using System;

namespace Belsavel.Core.Protobuf
{
	/// <summary>
	/// A list message: one repeated field, values (1).
	/// </summary>
	[Serializable]
	public class ProtobufList<T> : ProtobufMessage
	{
		public T[] values;
	}
}
