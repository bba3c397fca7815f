using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using static Belsavel.Core.AssetBundleCachePrimer;

namespace Belsavel.Core.Initialization
{
	/// <summary>
	/// Loads scene from the packaged scene to the scene that we are launching the game from.  
	/// Progress from this scene will be counted for the Initialization progress
	/// 
	/// Example Usage:
	/// -Make a new scene in your game
	/// -Put whatever you want to go into the game from the prelogin state to this scene
	/// -Resouces_Preload_Scene / Streaming_Assets_Preload_Scene
	/// -Attach this behavior to a GameObject 
	/// -Set the Bundle Name, and Scene Name the other existing scenes you want to load from prelogin preload scenes
	/// -Attach the behavior to some gameObject in the Init scene
	/// 
	/// </summary>
	[Obsolete("Use PreloginPreloadScenesAsync and set the 'Merge Game Scene' checkbox to true.")]
	public class PreloginPreloadScenes : MonoBehaviour, IInitializable, ICriteriaNotifier
	{
		
		/// <summary>
		/// Holds only the most recently started load, so when both scenes are configured OnDestroy
		/// stops the streaming-assets load, or its fallback, and not the resources load.
		/// </summary>
		ICoroutineHelper _loadCoroutine;
		
		bool _initializationStarted;
		bool _resourcesSceneLoaded;
		bool _streamingSceneLoaded;
		
		[SerializeField] string resourcesPreloadScene = "resources_preload_scene";
		[SerializeField] string streamingAssetsPreloadScene = "streaming_assets_preload_scene";
		[SerializeField] string streamingAssetsPreloadSceneBundleName = "scenes";
		
		#region ICriteriaNotifier Implementation
		
		/// <summary>
		/// Every setter below raises this event, so listeners re-read IsCriteriaMet after each
		/// state change.
		/// </summary>
		S8Event<ICriteriaNotifier> _criteriaIsMetUpdated = new S8Event<ICriteriaNotifier>();
		public S8Event<ICriteriaNotifier> CriteriaIsMetUpdated
		{
			get
			{
				return _criteriaIsMetUpdated;
			}
			set
			{
				_criteriaIsMetUpdated = value;
			}
		}
		
		public bool IsCriteriaMet 
		{
			get
			{
				return IsInitialized;
			}
		}
		
		#endregion
		
		#region IInitializable Implementation
				
		/// <summary>
		/// False until Initialize runs. A scene whose name is empty counts as loaded, so with both
		/// names empty this becomes true as soon as Initialize is called.
		/// </summary>
		public bool IsInitialized
		{
			get
			{
				if ( !InitializationStarted )
				{
					return false;
				}
				
				if ( !string.IsNullOrEmpty( resourcesPreloadScene ) )
				{
					if ( !ResourcesSceneLoaded )
					{
						return false;
					}
				}
				
				if ( !string.IsNullOrEmpty( streamingAssetsPreloadScene ) )
				{
					if ( !StreamingSceneLoaded )
					{
						return false;
					}
				}
				
				return true;
			}
		}
		
		public bool InitializedFailed
		{
			get
			{
				return !string.IsNullOrEmpty( InitializeErrorMessage );
			}
		}

		/// <summary>
		/// Always empty, so InitializedFailed is always false and a failed bundle load only shows
		/// as IsInitialized staying false.
		/// </summary>
		public string InitializeErrorMessage
		{
			get
			{
				return string.Empty;
			}
		}

		public void Initialize()
		{
			// Makes repeated calls no-ops, including InitializeBeforeLogin followed by Initialize.
			if ( InitializationStarted )
			{
				return;
			}
			
			InitializationStarted = true;
			
			// Loads at once when the asset manager is ready; otherwise waits for the client
			// manifest to be preloaded.
			if ( AssetManager.IsInstantiated() && AssetManager.Instance.IsInitialized )
			{
				LoadPreloadScenes();
			}
			else
			{
				AssetManager.OnClientManifestPreloaded += HandleOnClientManifestPreloaded;
			}
		}
		
		public void InitializeBeforeLogin()
		{
			Initialize();
		}
		
		#endregion
		
		#region Variables
		
		bool InitializationStarted
		{
			get
			{
				return _initializationStarted;
			}
			set
			{
				_initializationStarted = value;
				_criteriaIsMetUpdated.Invoke( this );
			}
		}
		
		bool ResourcesSceneLoaded
		{
			get
			{
				return _resourcesSceneLoaded;
			}
			set
			{
				_resourcesSceneLoaded = value;
				_criteriaIsMetUpdated.Invoke( this );
			}
		}
		
		bool StreamingSceneLoaded
		{
			get
			{
				return _streamingSceneLoaded;
			}
			set
			{
				_streamingSceneLoaded = value;
				_criteriaIsMetUpdated.Invoke( this );
			}
		}
		
		#endregion
		
		#region Loading
		
		void Awake()
		{
			// Registered in Awake and removed in OnDestroy, so the interceptor can read
			// IsCriteriaMet for as long as this component exists.
			CachePrimingStartInterceptor.AddCriteriaNotifier( this );
		}
		
		void OnDestroy()
		{
			CachePrimingStartInterceptor.RemoveCriteriaNotifier( this );
			// Removing a handler that was never added is a no-op for C# events, so this is fine
			// when loading started immediately.
			AssetManager.OnClientManifestPreloaded -= HandleOnClientManifestPreloaded;
			 
			if ( _loadCoroutine != null )
			{
				_loadCoroutine.Stop();
			}
		}
		
		void LoadPreloadScenes()
		{
			if ( !string.IsNullOrEmpty( resourcesPreloadScene ) )
			{
				 _loadCoroutine = CoroutineHelper.StartCoroutine( LoadResourcesScene(), null, false );
			}
			
			if ( !string.IsNullOrEmpty( streamingAssetsPreloadScene ) )
			{
				 _loadCoroutine = CoroutineHelper.StartCoroutine( LoadStreamingAssetsScene(), null, false );
			}
		}
		
		IEnumerator LoadResourcesScene()
		{
			AsyncOperation loadOperation = SceneManagerUtils.LoadSceneAdditiveAsync( resourcesPreloadScene );
			
			yield return loadOperation;
			
			ResourcesSceneLoaded = true;
		}
		
		IEnumerator LoadStreamingAssetsSceneFromResources()
		{
			AsyncOperation loadOperation = SceneManagerUtils.LoadSceneAdditiveAsync( streamingAssetsPreloadScene );
			
			yield return loadOperation;
			
			StreamingSceneLoaded = true;
		}
		
		IEnumerator LoadStreamingAssetsScene()
		{
			string location = AssetManager.Instance.GetAssetBundleLocation( streamingAssetsPreloadSceneBundleName );
			
			// The fallback loads the scene by name without the bundle and replaces _loadCoroutine
			// with the nested coroutine.
			if ( location == null )
			{
				// This will happen when there's no streamingassets data in the build, but game data is available from
				// resources.  There is an exception in the price of determining we need to download the bundle to confirm 
				// this is the case... So Im just throwing this in here.
				
				_loadCoroutine = CoroutineHelper.StartCoroutine( LoadStreamingAssetsSceneFromResources(), null, false );
				yield break;
			}
			
			// If the request is null, reports an error, or no cached loader is found,
			// StreamingSceneLoaded is never set and IsInitialized stays false.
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
						
						AsyncOperation loadOperation = SceneManagerUtils.LoadSceneAdditiveAsync( streamingAssetsPreloadScene );
						yield return loadOperation;
						
						// Unload runs only after the additive load has finished, so the bundle
						// stays available while the scene loads.
						scenesBundleLoader.Unload( false );
						
						StreamingSceneLoaded = true;
					}
				}
			}
		}
		
		#endregion
		
		#region Event Handlers
		
		void HandleOnClientManifestPreloaded()
		{
			LoadPreloadScenes();
		}
		
		#endregion
	}
}
