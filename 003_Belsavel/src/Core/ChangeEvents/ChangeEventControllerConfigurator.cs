/*
 * Global Singleton subclass that carries a ChangeEventControllerSettings asset reference.
 */
using UnityEngine;

namespace Belsavel.Core.ChangeEvents {
	public class ChangeEventControllerConfigurator : global::Singleton<ChangeEventControllerConfigurator> {
		public ChangeEventControllerSettings settings;
	}
}
