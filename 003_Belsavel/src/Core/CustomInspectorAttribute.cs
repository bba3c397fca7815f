/*
 * Marker attribute that can only be placed on structs and carries no data.
 */
using System;

namespace Belsavel.Core {
	[AttributeUsage(AttributeTargets.Struct)]
	public class CustomInspectorAttribute : Attribute {
		public CustomInspectorAttribute() { }
	}
}
