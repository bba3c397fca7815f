/*
 * Progress store for each level. Its factory is settable and supplies progress entries. It offers
 * lookup and existence checks, updates of score and stars, and unlocking against a level data
 * dictionary.
 */
using Belsavel.Levels;

namespace Belsavel.Puzzle
{
	public interface IPuzzleLevelProgressDictionary
	{
		ILevelProgressFactory LevelProgressFactory { get; set; }
		ILevelProgressMessage LevelProgressForLevel( int levelId );
		bool HasProgress( int levelId );
		void UpdateLevelProgressForLevel( int levelId, int score, int stars );
		void UnlockLevels( IPuzzleLevelDataDictionary levelDatas );
	}
}
