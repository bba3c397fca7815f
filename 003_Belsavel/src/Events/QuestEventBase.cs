/*
 * Gives each closed type T one shared instance, created on first request under a lock with
 * double-checked null tests. Events are identified by the full type name of T.
 */
using System;

namespace Belsavel.Events {
	public abstract class QuestEventBase<T> : IEvent where T : new() {

		protected QuestEventBase () {}

		private static T _sharedEvent;
		private static object _lock = new object();

		public static T GetSharedEvent ()
		{
			if (_sharedEvent == null) {
				lock (_lock) {
					if (_sharedEvent == null) {
						_sharedEvent = Activator.CreateInstance<T>();
					}
				}
			}
			return _sharedEvent;
		}

		public string GetEventIdentifier ()
		{
			return typeof(T).ToString();
		}

	}
}
