/*
 * Exposes the LevelDataDictionaryMessage that backs an implementing type.
 */
namespace Belsavel.Levels
{
	public interface ILevelDataDictionaryMessage
	{
		LevelDataDictionaryMessage LevelDataDictionary { get; }
	}
}
