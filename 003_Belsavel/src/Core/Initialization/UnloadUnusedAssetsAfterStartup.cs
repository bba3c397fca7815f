/*
 * Frees memory once feature preloading has finished. Start subscribes to the preloader's
 * OnFeaturesFinishedLoading, and the handler unsubscribes itself so the unload coroutine starts
 * only once. The coroutine retries unloading the configured asset bundles once per second until
 * none remain or the timeout passes, then asks Unity to unload unused assets and removes this
 * component.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


using Belsavel.Core;
using Belsavel.Core.AppConstants;

namespace Belsavel.Core.Initialization
{
	public class UnloadUnusedAssetsAfterStartup : MonoBehaviour
	{
		[SerializeField] FeaturePreloadingBehaviour _featurePreloader;
		[SerializeField] long _timeOutSeconds = 120;
		
		void Start()
		{
			if ( _featurePreloader != null )
			{
				_featurePreloader.OnFeaturesFinishedLoading.AddListener( HandleFeaturesFinishedLoading );
			}
			else
			{
				// With no preloader assigned, the component removes itself at once; only the
				// component goes, not its GameObject.
				Destroy( this );
			}
		}
		
		void OnDestroy()
		{
			if ( _featurePreloader != null )
			{
				_featurePreloader.OnFeaturesFinishedLoading.RemoveListener( HandleFeaturesFinishedLoading );
			}
		}

		void HandleFeaturesFinishedLoading()
		{
			if ( _featurePreloader != null )
			{
				_featurePreloader.OnFeaturesFinishedLoading.RemoveListener( HandleFeaturesFinishedLoading );
			}
			StartCoroutine( UnloadUnused() );
		}
		
		IEnumerator UnloadUnused()
		{
			List< string > assetBundlesToUnload = SharedConstants.Instance.AssetBundlesToUnload;
			List< string > assetBundlesSuccessfullyUnloaded = new List< string >();
			
			long timeOutTime = TimeUtils.Now + _timeOutSeconds;
			
			while ( assetBundlesToUnload.Count > 0 && timeOutTime >= TimeUtils.Now )
			{
				assetBundlesSuccessfullyUnloaded.Clear();
				
				for ( int i = 0; i < assetBundlesToUnload.Count; i++ )
				{
					if ( AssetManager.Instance.UnloadAndRemoveAssetBundleIfPossible( assetBundlesToUnload[ i ], false, false ) )
					{
						assetBundlesSuccessfullyUnloaded.Add( assetBundlesToUnload[ i ] ); 
					}
				}
				
				// Removal waits until after the scan so the list is not shrunk while the for loop
				// indexes it.
				for ( int i = 0; i < assetBundlesSuccessfullyUnloaded.Count; i++ )
				{
					assetBundlesToUnload.Remove( assetBundlesSuccessfullyUnloaded[ i ] );
				}
				
				yield return new WaitForSeconds( 1 );
			}
			
			// This runs even when the timeout ends the loop with bundles still loaded.
			Resources.UnloadUnusedAssets();
			Destroy( this );
		}
	}
}
