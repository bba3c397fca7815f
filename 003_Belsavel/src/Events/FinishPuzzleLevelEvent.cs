/*
 * Represents finishing a puzzle level as an event. Its matching data is a list of key/value pairs,
 * and the level id is stored under "QuestCriterionMessage.name". A shared instance is also
 * available; it is created on first request and built without a level id.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Events
{
	/**
	 * matching: level id in "name"
	 */
    class FinishPuzzleLevelEvent : IMatchable, IKeyValueMatchableHolder, IEvent
    {
		private static FinishPuzzleLevelEvent _sharedEvent;

		/// <summary>
		/// The list starts empty, and only the string constructor adds an entry, so the shared
		/// instance exposes an empty list.
		/// </summary>
		private List<KeyValueMatchable> _matchables = new List<KeyValueMatchable>();
		public FinishPuzzleLevelEvent()
		{
		}
			
		public FinishPuzzleLevelEvent(string levelId)
		{
			_matchables.Add(new KeyValueMatchable("QuestCriterionMessage.name", levelId));
		}

		List<KeyValueMatchable> IKeyValueMatchableHolder.Matchables 
		{ 
			get 
			{ 
				return _matchables; 
			}
		}
		
		private static object _lock = new object();
		public static FinishPuzzleLevelEvent GetSharedEvent ()
		{
			if (_sharedEvent == null) {
				lock (_lock) {
					if (_sharedEvent == null) {
						_sharedEvent = new FinishPuzzleLevelEvent ();
					}
				}
			}
			return _sharedEvent;
		}
		
		public string GetEventIdentifier ()
		{
			return "FinishPuzzleLevel";
		}                
    }
}
