/*
 * Represents reaching a star count on a world as an event with two key/value matchables. The world
 * id is stored under "QuestCriterionMessage.name" and the star count under
 * "QuestCriterionMessage.exact". A shared instance, created lazily with no arguments, is also
 * offered.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Events
{
	/*
	 * matching
	 * world id in "name"
	 * star number in "exact"
	 */ 
    class HaveStarsOnWorldEvent : IMatchable, IKeyValueMatchableHolder, IEvent
    {
		private static HaveStarsOnWorldEvent _sharedEvent;

		private List<KeyValueMatchable> _matchables = new List<KeyValueMatchable>();
		public HaveStarsOnWorldEvent()
		{
		}
		
		public HaveStarsOnWorldEvent(string worldId, int stars)
		{
			_matchables.Add(new KeyValueMatchable("QuestCriterionMessage.name", worldId));
			// The list holds the name entry first and the exact entry second.
			_matchables.Add(new KeyValueMatchable("QuestCriterionMessage.exact", stars));			
		}

		List<KeyValueMatchable> IKeyValueMatchableHolder.Matchables 
		{ 
			get 
			{ 
				return _matchables; 
			}
		}
		
		private static object _lock = new object();
		public static HaveStarsOnWorldEvent GetSharedEvent ()
		{
			// The outer null check skips the lock once the instance exists. The inner check, made
			// under the lock, stops two threads that both saw null from each creating an instance.
			if (_sharedEvent == null) {
				lock (_lock) {
					if (_sharedEvent == null) {
						_sharedEvent = new HaveStarsOnWorldEvent ();
					}
				}
			}
			return _sharedEvent;
		}
		
		public string GetEventIdentifier ()
		{
			return "HaveStarsOnWorld";
		}                
    }
}
