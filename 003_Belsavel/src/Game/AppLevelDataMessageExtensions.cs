/*
 * Extension methods on AppLevelDataMessage. GetAppLevel builds the AppLevelMessage from the raw
 * bytes and the editor message on first use and caches it on the data message. SetAppLevel
 * overwrites that cache. MakeWinCondition builds a WinConditionRecipe from the data message alone.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	public static class AppLevelDataMessageExtensions
	{
		public static WinConditionRecipe MakeWinCondition(this AppLevelDataMessage appLevelDataMessage, Belsavel.Puzzle.IPuzzleBoard board)
		{
			return new WinConditionRecipe(appLevelDataMessage);
		}

		public static AppLevelMessage GetAppLevel(this AppLevelDataMessage appLevelDataMessage)
		{
			// Once the cache is set, later calls return the same object without deserializing
			// again. Setting it to null through SetAppLevel makes the next call rebuild it.
			if (appLevelDataMessage.appLevel == null)
			{
				appLevelDataMessage.appLevel = new AppLevelMessage();
				appLevelDataMessage.appLevel.Deserialize(appLevelDataMessage.appLevelRawMessage);
				appLevelDataMessage.appLevel.editorLevelMessage = new EditorLevelMessage(appLevelDataMessage.editorLevelMessage);
			}
			return appLevelDataMessage.appLevel;
		}

		public static void SetAppLevel(this AppLevelDataMessage appLevelDataMessage, AppLevelMessage appLevelMessage)
		{
			appLevelDataMessage.appLevel = appLevelMessage;
		}
	}
}
