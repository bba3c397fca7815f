using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.GameContext;

namespace Belsavel.Quests
{
	// A QuestTask which is satisfied by holding a specified item.
	internal class HaveItemOnceQuestTask : HaveItemQuestTask
	{
		public HaveItemOnceQuestTask(QuestTaskMessage message, IQuest quest)
			: base(message, quest)
		{
		}

		/// <summary>
		/// Returning false stops progress updates once the task is complete, so losing the item
		/// afterward does not undo it.
		/// </summary>
		protected override bool CanStillUpdateWhenComplete()
		{
			return false;
		}

		override public QuestTaskType GetTaskType()
		{
			return QuestTaskType.QuestTaskItemHaveOnce;
		}
	}
}
