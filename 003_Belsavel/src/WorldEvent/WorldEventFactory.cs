/*
 * Holds one shared world event model in static state. GetWorldEvent falls back to a lazily created
 * default WorldEventModel until SetWorldEvent supplies another model.
 */
using UnityEngine;
using Belsavel.WorldEvent;

namespace Belsavel.WorldEvent {
	public class WorldEventFactory {
        private static IWorldEventModel _worldEvent = null;
        private static IWorldEventModel _defaultWorldEvent = null;

		public WorldEventFactory () {
		}

		public static IWorldEventModel GetWorldEvent () {
			if (_worldEvent == null) {
				_worldEvent = GetDefaultWorldEvent();
			}
			
			return _worldEvent;
		}
		
		private static IWorldEventModel GetDefaultWorldEvent () {
			if (_defaultWorldEvent == null) {
				_defaultWorldEvent = new WorldEventModel();
			}
			
			return _defaultWorldEvent;
		}

		/// <summary>
		/// Passing null makes the next GetWorldEvent fall back to the cached default model again.
		/// </summary>
		public static void SetWorldEvent (IWorldEventModel worldEvent) {
			_worldEvent = worldEvent;
		}
	}

}
