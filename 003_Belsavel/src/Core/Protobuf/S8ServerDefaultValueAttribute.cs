using System;

namespace Belsavel.Core.Protobuf
{
	/// <summary>
	/// Records the default the server assumes for a field, which is left off the wire when it holds
	/// that value. Metadata only.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class S8ServerDefaultValueAttribute : Attribute
	{
		public object Value { get; private set; }

		public S8ServerDefaultValueAttribute(object value)
		{
			Value = value;
		}
	}
}
