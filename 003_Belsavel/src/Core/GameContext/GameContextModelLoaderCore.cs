/*
 * Registers the core singleton models with a GameContextController. Each model's
 * InitGameContextModel receives its property name, cache type and optional flag, and the model is
 * kept in a list so CleanUpModels can dispose all of them and empty the list. The constructor
 * creates a persistent GameObject and stores it in a static field. CreateAndSetupGameContextModel
 * parents MonoBehaviour models under that object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.CurrencyShop;

namespace Belsavel.Core.GameContext
{

	/// <summary>
	/// Loads and sets up the core game context models.
	/// </summary>
	public class GameContextModelLoaderCore : IGameContextModelLoader
	{
		/// <summary>
		/// Static, so it refers to the object of the most recently constructed loader.
		/// </summary>
		public static GameObject gameContextModelLoaderParent;

		private List<IDisposable> _disposableModels = new List<IDisposable>();

		public GameContextModelLoaderCore()
		{
			gameContextModelLoaderParent = new GameObject("GameContextModelLoader");
			// Keeps the parent and its children alive across scene loads.
			UnityEngine.Object.DontDestroyOnLoad(gameContextModelLoaderParent);
		}

		public void LoadModels(GameContextController gameContextController)
		{
			// The name is the key whose updates the model accepts. The cache type decides how
			// GCOfflineCacheWriter treats its file; for example, the User type given to UserInfo
			// keeps it in user-only saves.
			Belsavel.Core.AppVersions.Instance.InitGameContextModel(gameContextController, "AppVersions", CacheDataType.None, false);
			_disposableModels.Add(Belsavel.Core.AppVersions.Instance);

			Belsavel.Core.UserInfo.Instance.InitGameContextModel(gameContextController, "UserInfo", CacheDataType.User, false);
			_disposableModels.Add(Belsavel.Core.UserInfo.Instance);

			Belsavel.Core.SystemDataVersion.Instance.InitGameContextModel(gameContextController, "SystemDataVersion", CacheDataType.None, true);
			_disposableModels.Add(Belsavel.Core.SystemDataVersion.Instance);

			Belsavel.Core.SystemDataPatchId.Instance.InitGameContextModel(gameContextController, "SystemDataPatchId", CacheDataType.None, false);
			_disposableModels.Add(Belsavel.Core.SystemDataPatchId.Instance);

			Belsavel.Core.AppConstants.SharedConstants.Instance.InitGameContextModel(gameContextController, "AppConstants", CacheDataType.System, false);
			_disposableModels.Add(Belsavel.Core.AppConstants.SharedConstants.Instance);

			Belsavel.DisplayNotice.DisplayNotices.Instance.InitGameContextModel(gameContextController, "DisplayNotices", CacheDataType.None, false);
			_disposableModels.Add(Belsavel.DisplayNotice.DisplayNotices.Instance);

			Belsavel.Ads.PromotionAds.Instance.InitGameContextModel(gameContextController, "PromotionAds", CacheDataType.System, true);
			_disposableModels.Add(Belsavel.Ads.PromotionAds.Instance);

			// Initialized with the one-argument call and not added to _disposableModels, so
			// CleanUpModels does not dispose it.
			Singleton<StoreProductManager>.Instance.InitGameContextModel(gameContextController);
		}

		public void CleanUpModels()
		{
			for (int i = 0; i < _disposableModels.Count; i++)
			{
				_disposableModels[i].Dispose();
			}
			// Emptying the list makes a second CleanUpModels call a no-op.
			_disposableModels.Clear();
		}

		/// <summary>
		/// Needs the constructor to have run so the static parent exists. Parenting under it gives
		/// the model the same cross-scene persistence.
		/// </summary>
		public T CreateAndSetupGameContextModel<T>(string propertyName) where T : MonoBehaviour
		{
			T model = new GameObject(propertyName).AddComponent<T>();
			model.transform.parent = gameContextModelLoaderParent.transform;
			return model;
		}
	}
}
