/*
 * Level-completion event identified as "CompleteLevel" that is matched by key-value pairs.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Events
{
    class CompletePuzzleLevelEvent : IMatchable, IKeyValueMatchableHolder, IEvent
    {
		public CompletePuzzleLevelEvent() { }

		/// <summary>
		/// Adds the level id under the criterion name key and the star count under the rating key.
		/// For example, ("L5", 3, 900) yields name→"L5" and rating→3.
		/// </summary>
		public CompletePuzzleLevelEvent (string levelId, int stars, int score) {
			_matchables.Add(new KeyValueMatchable("QuestCriterionMessage.name", levelId));
			_matchables.Add(new KeyValueMatchable("QuestCriterionMessage.rating", stars));
		}

        private List<KeyValueMatchable> _matchables = new List<KeyValueMatchable>();
        List<KeyValueMatchable> IKeyValueMatchableHolder.Matchables { get { return _matchables; } }
	
		private static CompletePuzzleLevelEvent _sharedEvent;
		private static object _lock = new object();
		/// <summary>
		/// The shared instance is built with the parameterless constructor, so its pair list is
		/// empty. Double-checked locking creates it at most once.
		/// </summary>
		public static CompletePuzzleLevelEvent GetSharedEvent()
		{
			if (_sharedEvent == null)
			{
            	lock (_lock)
                {
                    if (_sharedEvent == null)
                    {
                        _sharedEvent = new CompletePuzzleLevelEvent();
                    }
                }
			}
			return _sharedEvent;
		}

		public string GetEventIdentifier()
		{
			return "CompleteLevel";
		}
    }
}
