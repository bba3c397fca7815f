/*
 * Level data queries: every level id, plus the furthest and the unlocked levels, judged against a
 * progress dictionary passed in.
 */
using System.Collections.Generic;

namespace Belsavel.Puzzle
{
	public interface IPuzzleLevelDataDictionary
	{
		List<int> AllLevelIds();
		List<int> FurthestLevels( IPuzzleLevelProgressDictionary levelProgress );
		bool IsUnlocked( int levelId, IPuzzleLevelProgressDictionary levelProgress );
	}
}
