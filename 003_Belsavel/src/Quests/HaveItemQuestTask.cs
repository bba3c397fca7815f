/*
 * A quest task that sets its progress to the count of one item in board storage. It reads that
 * count again on each item event and on each explicit update, instead of adding to a total.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.CellBoard;
using Belsavel.Events;

namespace Belsavel.Quests
{
	// A QuestTask whose progress is the number held of the item its criteria name.
	internal class HaveItemQuestTask : QuestTaskBase<UpdateHaveItemEvent>
	{
		public HaveItemQuestTask(QuestTaskMessage message, IQuest quest)
			: base(message, quest, QuestTaskType.QuestTaskItemHaveOnce, SendQTChangeEventMode.SendOnCompletion)
		{
		}

		/// <summary>
		/// The count is still followed after the task completes, so a change in the held amount is
		/// still recorded.
		/// </summary>
		protected override bool CanStillUpdateWhenComplete()
		{
			return true;
		}

		private int ItemId
		{
			get
			{
				if (_taskMessage != null && _taskMessage.criteria != null)
				{
					foreach (var criterion in _taskMessage.criteria)
					{
						// The first criterion with a positive item id is used. If no criterion has
						// one, ItemId is 0 and HeldCount stays 0.
						if (criterion.itemId > 0)
						{
							return criterion.itemId;
						}
					}
				}
				return 0;
			}
		}

		private int HeldCount
		{
			get { return ItemId > 0 ? BoardStorageManager.Instance.GetNumberInStorage(ItemId) : 0; }
		}

		protected override bool HandleReceivedEvent(UpdateHaveItemEvent haveItemEvent)
		{
			SetProgress(HeldCount);
			// The task is complete once the held count reaches the target. For example, 3 held
			// against a target of 5 is not complete yet.
			return GetProgress() >= GetTarget();
		}

		public override bool UpdateProgress()
		{
			int held = HeldCount;
			// Returns true only when the count changed, so callers can skip any work when nothing
			// moved.
			if (GetProgress() != held)
			{
				SetProgress(held);
				return true;
			}
			return false;
		}
	}
}
