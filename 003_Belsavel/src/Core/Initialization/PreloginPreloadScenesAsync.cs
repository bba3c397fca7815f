using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Belsavel.Core.Initialization
{
	/// <summary>
	/// Loads scenes from the packaged scene to the scene that we are launching the game from.
	/// Progress from this scene will be counted for the Initialization progress
	/// 
	/// Example Usage:
	/// -Make a new scene in your game
	/// -Put whatever you want to go into the game from the prelogin state to this scene
	/// -Resouces_Preload_Scene / Streaming_Assets_Preload_Scene
	/// -Attach this behavior to a GameObject 
	/// -Set the Bundle Name, and Scene Name the other existing scenes you want to load from prelogin preload scenes
	/// -Attach this behavior to a GameObject in the InitScene
	/// 
	/// NOTE: When using Resources_Preload_Scene, Awake gets called a second time after preloading
	/// completes. This doesn't happen when using Streaming_Assets_Preload_Scene.
	/// </summary>
	public class PreloginPreloadScenesAsync : MonoBehaviour, IInitializable
	{
		/// <summary>
		/// Static, so the flag is shared by every instance and outlives one being destroyed. Each
		/// Initialize call resets it.
		/// </summary>
		private static bool hadConnectionError = false;

		bool _resourcesSceneLoaded;
		bool _streamingAssetsSceneLoaded;

		public string resourcesPreloadScene = "resources_preload_scene";
		public string streamingAssetsPreloadScene = "streaming_assets_preload_scene";
		public string streamingAssetsPreloadSceneBundleName = "scenes";

		#region IInitializable Implementation
				
		public bool IsInitialized
		{
			get
			{
				// Both flags must be set. An empty scene name sets its flag without loading
				// anything.
				return _resourcesSceneLoaded && _streamingAssetsSceneLoaded;
			}
		}
		
		public bool InitializedFailed
		{
			get;
			private set;
		}

		public string InitializeErrorMessage
		{
			get;
			private set;
		}

		public void InitializeBeforeLogin()
		{
			Initialize();
		}
		
		#endregion

		public void Initialize()
		{
			hadConnectionError = false;
			// Added on every Initialize call. OnDestroy removes it.
			ConnectionErrorHandler.OnConnectionError += HandleOnConnectionError;
			// If the manifest is already preloaded, the scenes load immediately instead of waiting
			// for the event.
			if ( !AssetManager.Instance.HasPreloadedClientManifest )
			{
				AssetManager.OnClientManifestPreloaded += HandleOnClientManifestPreloaded;
			}
			else
			{
				HandleOnClientManifestPreloaded();
			}
		}

		void OnDestroy()
		{
			ConnectionErrorHandler.OnConnectionError -= HandleOnConnectionError;
			AssetManager.OnClientManifestPreloaded -= HandleOnClientManifestPreloaded;
		}

		void HandleOnClientManifestPreloaded()
		{
			LoadPreloadScenes();
		}

		void LoadPreloadScenes()
		{
			if ( hadConnectionError )
			{
				//If this is a second, or n+1 load and the connection wasnt enough to load the client manifest
				//we will end up in here and the below will cause a loop of $INCREDIBLE proportions as each of these
				//scenese contain a singleton and it will keep reloading the scene over and over.
				_resourcesSceneLoaded = true;
				_streamingAssetsSceneLoaded = true;
				return;
			}
			if ( !string.IsNullOrEmpty( resourcesPreloadScene ) )
			{
				StartCoroutine( LoadResourcesPreloadScene() );
			}
			else
			{
				_resourcesSceneLoaded = true;
			}

			if ( !string.IsNullOrEmpty( streamingAssetsPreloadScene ) )
			{
				StartCoroutine( LoadStreamingAssetsScene() );
			}
			else
			{
				_streamingAssetsSceneLoaded = true;
			}
		}

		IEnumerator LoadResourcesPreloadScene()
		{
			// Loaded straight from the build by name, with no asset bundle involved.
			AsyncOperation asyncOperation = SceneManager.LoadSceneAsync( resourcesPreloadScene, LoadSceneMode.Additive );
			yield return asyncOperation;
			_resourcesSceneLoaded = true;
		}

		IEnumerator LoadStreamingAssetsScene()
		{
			IAsyncRequest request = AssetManager.Instance.CacheLoader( streamingAssetsPreloadSceneBundleName, true, true );
			if ( request != null )
			{
				while ( !request.IsFinished )
				{
					yield return null;
				}

				if ( string.IsNullOrEmpty( request.Error ) )
				{
					IAssetLoader scenesBundleLoader = AssetManager.Instance.GetCachedLoader( streamingAssetsPreloadSceneBundleName );
					
					if ( scenesBundleLoader != null )
					{
						scenesBundleLoader.LoadAllAssets();
						AsyncOperation sceneLoadOperation = SceneManager.LoadSceneAsync( streamingAssetsPreloadScene, LoadSceneMode.Additive );
						yield return sceneLoadOperation;
						scenesBundleLoader.Unload( false );
					}
				}
				else
				{
					// The error is recorded, but control still reaches the flag below, so
					// IsInitialized becomes true alongside InitializedFailed.
					InitializedFailed = true;
					InitializeErrorMessage = request.Error;
				}
			}

			// Set on every path, including a null request or a missing cached loader, so this
			// scene never holds up IsInitialized.
			_streamingAssetsSceneLoaded = true;
		}

		private void HandleOnConnectionError()
		{
			hadConnectionError = true;
		}
	}
}
