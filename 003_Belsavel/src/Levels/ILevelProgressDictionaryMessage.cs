/*
 * Exposes the LevelProgressDictionaryMessage that backs an implementing type.
 */
namespace Belsavel.Levels
{
	public interface ILevelProgressDictionaryMessage
	{
		LevelProgressDictionaryMessage LevelProgressDictionary { get; }
	}
}
