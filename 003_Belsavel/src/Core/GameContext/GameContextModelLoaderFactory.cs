/*
 * Holds one process-wide IGameContextModelLoader in a static field. Set replaces it. Get falls
 * back to a private loader whose methods do nothing; it is created once and kept, so callers never
 * receive null.
 */
using UnityEngine;

namespace Belsavel.Core.GameContext
{
	/// <summary>
	/// Game context model loader factory.  It's responsible to provide the game context model loader.
	/// </summary>
	public class GameContextModelLoaderFactory
	{
		private static IGameContextModelLoader _gameContextModelLoader;

		public GameContextModelLoaderFactory()
		{
		}

		public static void SetGameContextModelLoader(IGameContextModelLoader gameContextModelLoader)
		{
			_gameContextModelLoader = gameContextModelLoader;
		}

		public static IGameContextModelLoader GetGameContextModelLoader()
		{
			if(_gameContextModelLoader == null)
			{
				// A later SetGameContextModelLoader call still replaces this fallback.
				_gameContextModelLoader = new GameContextModelLoaderNull();
			}

			return _gameContextModelLoader;
		}

		private class GameContextModelLoaderNull : IGameContextModelLoader
		{
			public GameContextModelLoaderNull()
			{

			}

			public void LoadModels(GameContextController gameContextController)
			{

			}

			public void CleanUpModels()
			{

			}
		}
	}
}
