/*
 * Marks methods and records an optional button label, set only by a constructor. HasDisplayName
 * tells readers whether a label was given; the parameterless constructor leaves DisplayName null.
 */
using System;

namespace Belsavel.Core {
	[AttributeUsage(AttributeTargets.Method)]
	public class MakeInspectorButtonAttribute : Attribute {
		public MakeInspectorButtonAttribute(string displayName) {
			DisplayName = displayName;
			HasDisplayName = true;
		}

		public MakeInspectorButtonAttribute() {
			HasDisplayName = false;
		}

		public bool HasDisplayName { get; private set; }
		public string DisplayName { get; private set; }
	}
}
