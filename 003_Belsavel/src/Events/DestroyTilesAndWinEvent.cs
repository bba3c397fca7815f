/*
 * Event identified as "DestroyTilesAndWin" that is matched by three key-value pairs.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Events
{
    class DestroyTilesAndWinEvent : IMatchable, IKeyValueMatchableHolder, IEvent
    {
		public DestroyTilesAndWinEvent() { }

		/// <summary>
		/// Adds the pairs in order: level id as name, tile type as category, amount as exact. For
		/// example, ("L2", 4, 20) gives name→"L2", category→4, exact→20.
		/// </summary>
		public DestroyTilesAndWinEvent (string levelId, int tileType, int amount) {
			_matchables.Add(new KeyValueMatchable("QuestCriterionMessage.name", levelId));
			_matchables.Add(new KeyValueMatchable("QuestCriterionMessage.category", tileType));
			_matchables.Add(new KeyValueMatchable("QuestCriterionMessage.exact", amount));
		}

        private List<KeyValueMatchable> _matchables = new List<KeyValueMatchable>();
        List<KeyValueMatchable> IKeyValueMatchableHolder.Matchables { get { return _matchables; } }
	
		private static DestroyTilesAndWinEvent _sharedEvent;
		private static object _lock = new object();
		/// <summary>
		/// The lazily created shared instance uses the parameterless constructor, so it starts with
		/// no pairs. The lock and the second null check keep it to a single instance.
		/// </summary>
		public static DestroyTilesAndWinEvent GetSharedEvent()
		{
			if (_sharedEvent == null)
			{
            	lock (_lock)
                {
                    if (_sharedEvent == null)
                    {
                        _sharedEvent = new DestroyTilesAndWinEvent();
                    }
                }
			}
			return _sharedEvent;
		}

		public string GetEventIdentifier()
		{
			return "DestroyTilesAndWin";
		}
    }
}
