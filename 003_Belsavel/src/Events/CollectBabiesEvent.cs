/*
 * Quest event identified as "CollectBabies". It matches by key-value pairs: the world id under the
 * criterion name key and the baby count under the exact key.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Events
{
    class CollectBabiesEvent : IMatchable, IKeyValueMatchableHolder, IEvent
    {
		public CollectBabiesEvent() { }

		/// <summary>
		/// For example, ("w1", 3) adds name→"w1" and then exact→3, in that order.
		/// </summary>
		public CollectBabiesEvent (string worldId, int numberOfBabies) {
			_matchables.Add(new KeyValueMatchable("QuestCriterionMessage.name", worldId));
			_matchables.Add(new KeyValueMatchable("QuestCriterionMessage.exact", numberOfBabies));
		}

        /// <summary>
        /// The field initializer runs before any constructor body, so the list exists when the
        /// parameterised constructor adds to it.
        /// </summary>
        private List<KeyValueMatchable> _matchables = new List<KeyValueMatchable>();
        List<KeyValueMatchable> IKeyValueMatchableHolder.Matchables { get { return _matchables; } }
	
		private static CollectBabiesEvent _sharedEvent;
		private static object _lock = new object();
		/// <summary>
		/// The shared instance comes from the parameterless constructor, so its matchable list
		/// starts empty.
		/// </summary>
		public static CollectBabiesEvent GetSharedEvent()
		{
			if (_sharedEvent == null)
			{
            	lock (_lock)
                {
                    if (_sharedEvent == null)
                    {
                        _sharedEvent = new CollectBabiesEvent();
                    }
                }
			}
			return _sharedEvent;
		}

		public string GetEventIdentifier()
		{
			return "CollectBabies";
		}
    }
}
