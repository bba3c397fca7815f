/*
 * Task within a quest, identified by quest id and task index. It offers progress and target as
 * double or as int, a completion check, skipping at a cost, start and stop, syncing and updating
 * progress, and whether progress should send a change event.
 */
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Rewards;

namespace Belsavel.Quests
{
	public interface IQuestTask
	{
		int QuestId { get; }
		int TaskIndex { get; }
		int SkipCost { get; }
		bool ActionButtonShouldDismissQuestView { get; }
		bool IsComplete();
		double GetProgress();
		double GetTarget();
		int GetProgressAsInt();
		int GetTargetAsInt();
		QuestTaskType GetTaskType();
		void Start();
		void Stop();
		bool ShouldSendChangeEventOnProgress();
		QuestTaskMessage GetData();
		void SyncProgress();
		bool Skip();
		void UpdateProgressAndCompleteIfNeeded();
		bool UpdateProgress();
		bool IsCrossPromoQuestTask { get; }
	}
}
