/*
 * Goal tracker that can complete the goal, check whether it was reached, and Reset.
 */
using Belsavel.Levels;

namespace Belsavel.Puzzle
{
	public interface IWinCondition
	{
		void CompleteGoal();
		bool ReachedGoal();
		void Reset();
	}
}
