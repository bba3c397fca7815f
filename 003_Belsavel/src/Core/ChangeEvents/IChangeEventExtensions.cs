/*
 * Passes a change event to ChangeEventController.Instance through AddChangeEvent, as an extension
 * call.
 */
using UnityEngine;

namespace Belsavel.Core.ChangeEvents {
	public static class IChangeEventExtensions {
		public static void QueueEvent(this IChangeEvent changeEvent) {
			ChangeEventController.Instance.AddChangeEvent(changeEvent);
		}
	}
}
