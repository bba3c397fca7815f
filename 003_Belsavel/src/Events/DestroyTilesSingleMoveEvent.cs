/*
 * Event identified as "DestroyTilesSingleMove" that is matched by the same three key-value pairs
 * as the other tile events.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Events
{
    class DestroyTilesSingleMoveEvent : IMatchable, IKeyValueMatchableHolder, IEvent
    {
		public DestroyTilesSingleMoveEvent() { }

		/// <summary>
		/// Adds the pairs in this order: name→levelId, category→tileType, exact→amount. For
		/// example, ("L7", 2, 5) gives name→"L7", category→2, exact→5.
		/// </summary>
		public DestroyTilesSingleMoveEvent (string levelId, int tileType, int amount) {
			_matchables.Add(new KeyValueMatchable("QuestCriterionMessage.name", levelId));
			_matchables.Add(new KeyValueMatchable("QuestCriterionMessage.category", tileType));
			_matchables.Add(new KeyValueMatchable("QuestCriterionMessage.exact", amount));
		}

        private List<KeyValueMatchable> _matchables = new List<KeyValueMatchable>();
        List<KeyValueMatchable> IKeyValueMatchableHolder.Matchables { get { return _matchables; } }
	
		private static DestroyTilesSingleMoveEvent _sharedEvent;
		private static object _lock = new object();
		/// <summary>
		/// Lazily builds one shared instance through the parameterless constructor, so it has no
		/// pairs. The double null check around the lock prevents a second instance.
		/// </summary>
		public static DestroyTilesSingleMoveEvent GetSharedEvent()
		{
			if (_sharedEvent == null)
			{
            	lock (_lock)
                {
                    if (_sharedEvent == null)
                    {
                        _sharedEvent = new DestroyTilesSingleMoveEvent();
                    }
                }
			}
			return _sharedEvent;
		}

		public string GetEventIdentifier()
		{
			return "DestroyTilesSingleMove";
		}
    }
}
