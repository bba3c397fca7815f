/*
 * Loads assets by name through Unity's Resources API and caches one entry per name. Each entry
 * holds its current AssetLoadRequest and a last access time. LoadAsset and LoadAssetAsync return a
 * cached request whenever one exists for the name; otherwise they create a SynchronousAsset or an
 * AsynchronousAsset. UnloadIfNecessary evicts entries that have not been accessed within
 * AssetManager's assetCacheUnloadTime, and stops any pending async coroutine first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core {
	public class ResourcesLoader : IAssetLoader {

		/// <summary>
		/// The cache is keyed by name only, so a name first loaded synchronously is served from
		/// that entry by later async calls, and the reverse, until it is evicted.
		/// </summary>
		private Dictionary<string, IResourcesLoaderAsset> _cachedAssets = new Dictionary<string, IResourcesLoaderAsset>();


		public ResourcesLoader( string name ) {
			Name = name;
		}

		public string Name { get; private set; }


		public AssetLoadRequest LoadAsset( string assetName ) {
			AssetLoadRequest cachedRequest = TryLoadCachedAsset( assetName );
			if ( cachedRequest != null ) {
				return cachedRequest;
			}

			IResourcesLoaderAsset synchronousAsset = new SynchronousAsset( assetName );
			_cachedAssets[ assetName ] = synchronousAsset;
			return synchronousAsset.Request;
		}

		public AssetLoadRequest LoadAssetAsync( string assetName ) {
			AssetLoadRequest cachedRequest = TryLoadCachedAsset( assetName );
			if ( cachedRequest != null ) {
				return cachedRequest;
			}

			IResourcesLoaderAsset asynchronousAsset = new AsynchronousAsset( assetName );
			_cachedAssets[ assetName ] = asynchronousAsset;
			return asynchronousAsset.Request;
		}

		private AssetLoadRequest TryLoadCachedAsset( string assetName ) {
			if ( !_cachedAssets.ContainsKey( assetName ) ) {
				return null;
			}

			IResourcesLoaderAsset cachedRequest = _cachedAssets[ assetName ];
			// A cache hit refreshes the access time, which keeps assets in regular use from being
			// evicted.
			cachedRequest.LastAccessTime = Time.time;
			return cachedRequest.Request;
		}

		public IEnumerator PreloadAssets() {
			return null;
		}

		public bool UnloadIfNecessary() {
			// For example, a Time.time of 100 and an unload time of 30 give 70, so entries last
			// accessed before 70 are removed.
			float earliestCacheTime = Time.time - AssetManager.Instance.assetCacheUnloadTime;
			// The keys are copied because removing entries while enumerating the dictionary's Keys
			// would throw.
			List<string> keys = new List<string>( _cachedAssets.Keys );
			foreach ( var key in keys ) {
				if ( _cachedAssets[ key ].LastAccessTime < earliestCacheTime ) {
					_cachedAssets[ key ].Cleanup();
					_cachedAssets.Remove( key );
				}
			}

			// Returns false whether or not anything was evicted.
			return false;
		}

		public void Unload() {
		}


		private interface IResourcesLoaderAsset {
			float LastAccessTime { get; set; }
			AssetLoadRequest Request { get; }

			void Load( string assetName );
			void Cleanup();
		}

		private class AsynchronousAsset : IResourcesLoaderAsset {

			private CoroutineHelper _coroutine;
			private ResourceRequest _asyncRequest;

			public AsynchronousAsset() {
			}

			public AsynchronousAsset( string assetName ) {
				Load( assetName );
			}

			private ResourceRequest AsyncRequest {
				get {
					return _asyncRequest;
				}

				// Stops any earlier coroutine, wraps the ResourceRequest, and runs it through
				// CoroutineHelper. It then subscribes so that Request is swapped once the load
				// completes.
				set {
					_asyncRequest = value;
					if ( _coroutine != null ) {
						_coroutine.Stop();
					}
					LastAccessTime = Time.time;
					Request = new ResourcesAsyncLoadRequest( AsyncRequest );
					_coroutine = CoroutineHelper.StartCoroutine( Request );
					_coroutine.CoroutineFinished += HandleAsyncLoadFinished;
				}
			}

			public float LastAccessTime { get; set; }

			public AssetLoadRequest Request { get; private set; }

			public void Load( string assetName ) {
				AsyncRequest = Resources.LoadAsync( assetName );
			}

			public void Cleanup() {
				if ( _coroutine != null ) {
					_coroutine.Stop();
				}
			}

			/// <summary>
			/// Stop() also signals completion, with manuallyStopped set to true. In that case the
			/// request is left as it is.
			/// </summary>
			private void HandleAsyncLoadFinished( bool manuallyStopped ) {
				if ( manuallyStopped ) {
					return;
				}

				// Later cache hits then get an already finished request. Callers that still hold
				// the async request keep that object.
				Request = new ResourcesLoadRequest( AsyncRequest.asset );
			}
		}

		private class SynchronousAsset : IResourcesLoaderAsset {
			private UnityEngine.Object _asset;

			public SynchronousAsset( string assetName ) {
				Load( assetName );
			}

			public UnityEngine.Object Asset {
				get {
					return _asset;
				}
				// Stamps the access time and wraps the object in a finished request. If
				// Resources.Load found nothing, the object is null, and so is Asset<T>.
				set {
					_asset = value;
					LastAccessTime = Time.time;
					Request = new ResourcesLoadRequest( Asset );
				}
			}

			public float LastAccessTime { get; set; }

			public AssetLoadRequest Request { get; private set; }

			public void Load( string assetName ) {
				Asset = Resources.Load( assetName );
			}

			public void Cleanup() {
			}
		}
	}
}
