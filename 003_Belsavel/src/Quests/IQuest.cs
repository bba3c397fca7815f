/*
 * Quest contract: id, rewards and tasks, many read-only flags, the lifecycle calls Start, Stop and
 * Touch, and completion. It also offers task lookup by index or by type, time remaining, and chain
 * parentage. Among the flags, only IsNew is settable.
 */
using System.Collections.Generic;
using Belsavel.Core.GameContext;
using Belsavel.Rewards;

namespace Belsavel.Quests
{
	public interface IQuest
	{
		int Id { get; }
		List<IReward> Rewards { get; }
		List<IQuestTask> Tasks { get; }
		int DisplayOrderFlag { get; }
		bool IsGuided { get; }
		bool IsTutorial { get; }
		bool IsNew { get; set; }
		bool IsAutoStart { get; }
		bool IsRecurring { get; }
		bool IsCrossPromoQuest { get; }
		bool IsFeatured { get; }
		bool IsTimeDependent { get; }
		bool IsComplete { get; }
		bool IsVisible{ get; }
		bool IsExpired { get; }
		bool HasExpiredView { get; }
		long LastTouchedTime { get; }
		QuestMessage GetData();
		/// <summary>
		/// CompleteIfPossible returns nothing, while CanComplete returns the same check as a bool.
		/// </summary>
		void CompleteIfPossible();
		bool CanStart();
		bool CanComplete();
		void OnQuestCompleted();
		void Start();
		void Stop();
		void Touch();
		
		IQuestTask GetTaskWithIndex( int taskIndex );
		List<IQuestTask> GetTasksWithType( QuestTaskType type );

		long GetTimeRemaining();

		string ChainName { get; }
		bool HasMultipleParents { get; }
		/// <summary>
		/// Parentage is queried by quest id, and HasMultipleParents tells whether more than one
		/// parent exists.
		/// </summary>
		bool IsMyParent( int parentQuestId );
	}
}
