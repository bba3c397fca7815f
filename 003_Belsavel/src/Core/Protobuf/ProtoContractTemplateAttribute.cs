using System;

namespace Belsavel
{
	/// <summary>
	/// Marks a message class that closes a generic template (ProtobufDictionary, ProtobufList) as a
	/// proto contract of its own. With true the values are typed as object, so each entry may hold
	/// a different message type. A marker only: nothing reads it at run time.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ProtoContractTemplateAttribute : Attribute
	{
		public bool DynamicValues { get; private set; }

		public ProtoContractTemplateAttribute()
		{
		}

		public ProtoContractTemplateAttribute(bool dynamicValues)
		{
			DynamicValues = dynamicValues;
		}
	}
}
