/*
 * Static holder for the change event controller: Get throws until Set has stored a non-null
 * controller, and Set(null) makes it throw again.
 */
using System;
using UnityEngine;

namespace Belsavel.Core.ChangeEvents {
	public class ChangeEventControllerLocator {

		/// <summary>
		/// non-static for testing
		/// </summary>
		public ChangeEventControllerLocator() {}
		private static IChangeEventController _controller = null;
		
		public static void Set(IChangeEventController controller) {
			_controller = controller;
		}
		
		public static IChangeEventController Get() {
			if (_controller == null) {
				throw new Exception("controller not set for ChangeEventControllerLocator. Please make sure to call SetChangeEventController on initialization.");
			}
			return _controller;
		}
	}
}
