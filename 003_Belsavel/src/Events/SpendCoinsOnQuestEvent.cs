/*
 * Represents spending coins on one task of a quest as an event, with the amount, quest id and task
 * index held in public fields. A lazily created shared instance starts with all three fields at
 * zero.
 */
using Belsavel.Core;

namespace Belsavel.Events
{
    class SpendCoinsOnQuestEvent : IEvent
    {
		public int coinsSpent;
		public int questId;
		public int taskIndex;

		public SpendCoinsOnQuestEvent()
		{
		}

		/// <summary>
		/// The delta argument is stored as coinsSpent.
		/// </summary>
		public SpendCoinsOnQuestEvent(int delta, int questId, int taskIndex)
		{
			coinsSpent = delta;
			this.questId = questId;
			this.taskIndex = taskIndex;
		}

		private static SpendCoinsOnQuestEvent _sharedEvent;
		private static object _lock = new object();
		public static SpendCoinsOnQuestEvent GetSharedEvent()
		{
			if (_sharedEvent == null) {
				lock (_lock) {
					if (_sharedEvent == null) {
						_sharedEvent = new SpendCoinsOnQuestEvent();
					}
				}
			}
			return _sharedEvent;
		}
		
		public string GetEventIdentifier()
		{
			return "SpendCoinsOnQuest";
		}           
    }
}
