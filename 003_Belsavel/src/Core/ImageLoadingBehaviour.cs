using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Core {
	/// <summary>
	/// Shows a spinner while the sprite loads, then destroys itself once the sprite is set.
	/// </summary>
	[RequireComponent( typeof( Image ) )]
	public class ImageLoadingBehaviour : MonoBehaviour {
		public Action<bool> ImageFinishedLoadingCallback = delegate ( bool a ) { };
		[SerializeField]
		private string _spriteNameOrURL;
		private string _spinnerName;
		private bool _hasLoadingIndicator;
		private bool _isLoading;
		private Vector2 defaultCenter;


		/// <summary>
		/// URL downloads are shared across all instances and never evicted; a failed download is
		/// cached as null.
		/// </summary>
		private static Dictionary<string, Texture2D> _cachedImages = new Dictionary<string, Texture2D>();


		private Image _imageComponent;
		private Image ImageComponent {
			get {
				if ( _imageComponent == null ) {
					_imageComponent = GetComponent<Image>();
				}
				return _imageComponent;
			}
		}

		private GameObject _spinner;
		private bool _complete;
		private bool _loadFromURL;

		public ImageLoadingBehaviour() {
			_spriteNameOrURL = string.Empty;
			_spinnerName = "LoadingSpinner";
			defaultCenter = new Vector2( 0.5f, 0.5f );
		}

		private void OnEnable() {
			//If we became enabled because our parent got activated, and we already have
			//the correct sprite set, re-enable rendering, otherwise wait until the async
			//load is complete to do so
			if ( ImageComponent.sprite == null ) {
				ImageComponent.enabled = false;
			}
		}

		/// <summary>
		/// Retries each frame; the _isLoading flag makes this a no-op once a load has started.
		/// </summary>
		private void Update() {
			StartSpriteLoad();
		}

		private void OnDisable() {
			// Deactivation stops coroutines, so let Update start the load again when reactivated.
			_isLoading = false;
			Cleanup();
		}

		private void OnDestroy() {
			Cleanup();
		}

		/// <summary>
		/// Always re-enables the image, so disabling mid-load shows whatever sprite it had.
		/// </summary>
		private void Cleanup() {
			if ( _hasLoadingIndicator && _spinner != null ) {
				Destroy( _spinner );
				_spinner = null;
			}

			ImageComponent.enabled = true;
		}

		public void LoadSpriteWhenActive( string spriteNameOrURL, bool isURL ) {
			_spriteNameOrURL = spriteNameOrURL;
			// Clearing the flag lets the next Update or the call below start the new load.
			_isLoading = false;
			_loadFromURL = isURL;
			//We need to delay if the object is active for any necessary requests to be done.
			//Otherwise we are going to die with a max contention errors and will spin forever.
			if ( gameObject.activeInHierarchy ) {
				StartSpriteLoad();
			}
		}

		private void StartSpriteLoad() {
			if ( !string.IsNullOrEmpty( _spriteNameOrURL ) && !_isLoading ) {
				_isLoading = true;
				// Stops a previous load and spinner coroutine so they cannot finish after the new
				// one starts.
				StopAllCoroutines();
				// The spinner is only added when the asset is not already downloaded.
				if ( !AssetManager.Instance.IsAssetDownloaded( _spriteNameOrURL ) ) {
					_hasLoadingIndicator = true;
					StartCoroutine( AddLoadingIndicatorPrefab() );
				}

				StartCoroutine( AsyncLoadImageSprite() );
			}
		}

		private IEnumerator AsyncLoadImageSprite() {
			Texture2D loadedTexture = null;

			if ( _loadFromURL ) {
				if ( !_cachedImages.TryGetValue( _spriteNameOrURL, out loadedTexture ) ) {
					DownloadRequest<Texture2D> request = DownloadManager.Instance.DownloadAsset<Texture2D>( _spriteNameOrURL );
					yield return StartCoroutine( request );

					loadedTexture = request.DownloadAsset;
					_cachedImages[ _spriteNameOrURL ] = loadedTexture;
				}
			} else {
				AssetLoadRequest assetLoadRequest = AssetManager.Instance.LoadAsset( _spriteNameOrURL );
				if ( !assetLoadRequest.IsFinished ) {
					yield return StartCoroutine( assetLoadRequest );
				}

				loadedTexture = assetLoadRequest.Asset<Texture2D>();
			}

			// On failure the component stays alive and the spinner is not removed here.
			if ( loadedTexture == null ) {
				ImageFinishedLoadingCallback( false );
				yield break;
			}

			//Create the sprite and assign it to the image component
			ImageComponent.sprite = Sprite.Create( loadedTexture,
				new Rect( 0.0f, 0.0f, loadedTexture.width, loadedTexture.height ),
				defaultCenter );
			ImageComponent.enabled = true;
			if ( _hasLoadingIndicator ) {
				Destroy( _spinner );
				_spinner = null;
			}

			ImageFinishedLoadingCallback( true );
			_complete = true;
			// Runs before destroying this component so the image is enabled and any spinner
			// removed.
			Cleanup();
			Destroy( this );
		}

		private IEnumerator AddLoadingIndicatorPrefab() {
			ImageComponent.enabled = false;

			AssetLoadRequest assetLoadRequest = AssetManager.Instance.LoadAsset( "LoadingSpinner.prefab" );
			yield return StartCoroutine( assetLoadRequest );

			// The image may have finished while the spinner prefab loaded; creating a spinner then
			// would leave it orphaned.
			if ( _complete ) {
				yield break;
			}

			GameObject prefab = assetLoadRequest.Asset<GameObject>();
			//If we were able to get the prefab, create an instance at make it a
			//child of this object
			if ( prefab == null ) {
				yield break;
			}

			// Guards against creating a second spinner.
			if ( _spinner == null ) {
				_spinner = Instantiate( prefab ) as GameObject;
				_spinner.name = _spinnerName;
				_spinner.transform.SetParent( gameObject.transform, false );
			}
		}
	}
}
