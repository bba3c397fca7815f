/*
 * Score state: a settable score, a read-only star count, a list of target scores, Initialize and
 * Reset.
 */
using System.Collections.Generic;

namespace Belsavel.Puzzle
{
	public interface IScoreCalculator
	{
		int Score { get; set; }
		int Stars { get; }
		List<int> TargetScores();
		void Initialize();
		void Reset();
	}
}
