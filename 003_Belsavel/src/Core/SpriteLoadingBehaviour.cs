using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core {

// Loads a sprite asynchronously, either from the asset manager or from a URL, once the game object is active.
// A loading spinner is shown while the asset is not yet downloaded.
// When done, the callback is invoked with whether the load succeeded.
// On success the component removes itself.

[RequireComponent(typeof(SpriteRenderer))]
public class SpriteLoadingBehaviour : MonoBehaviour
{
    public Action<bool> ImageFinishedLoadingCallback = delegate{ };
	[SerializeField] private string _spriteNameOrURL;

	private string      _spinnerName;
	private bool        _hasLoadingIndicator;
    private bool        _isLoading;
    private Vector2     defaultCenter;      // Image center				
	private SpriteRenderer _spriteRendererComponent;
	private GameObject  _spinner;
    private bool        _complete;
	private bool 		_loadFromURL;
	
	/// <summary>
	/// Shared by every instance and keyed by URL, so a URL is downloaded at most once per run; a
	/// failed download stores null, which is then returned from the cache on later loads.
	/// </summary>
	private static Dictionary<string, Texture2D> _cachedImages = new Dictionary<string, Texture2D>();
	
	public SpriteLoadingBehaviour()
	{
		_spriteNameOrURL = string.Empty;        
        defaultCenter    = new Vector2(0.5f, 0.5f);
        _spinnerName     = "LoadingSpinner";
    }
	
    // ----- Properties -----

	private SpriteRenderer SpriteRendererComponent {
		get {
            if (_spriteRendererComponent == null) {
                _spriteRendererComponent = GetComponent<SpriteRenderer>();
            }
			return _spriteRendererComponent;
		}
	}

    // ----- Update methods ----- 

    void OnEnable()
	{
		if( SpriteRendererComponent.sprite == null ) {
			SpriteRendererComponent.enabled = false;
		}
	}

	void Update()
	{
        // Polled every frame; the _isLoading flag keeps this from restarting a load that is
        // already running.
        StartSpriteLoad();
	}

	void OnDisable()
    {
		Cleanup();
	}

    void OnDestroy()
    {
        Cleanup();    
    }

	private void Cleanup()
	{
		if( _hasLoadingIndicator && _spinner != null ) {
			Destroy( _spinner );
			_spinner = null;
		}
		// Re-enables the renderer even when the load did not finish, so a disabled object never
		// leaves it hidden.
		SpriteRendererComponent.enabled = true;
		// Coroutines stop when the object is disabled, so the load must be allowed to start again.
		_isLoading = false;
	}

    public void LoadSpriteWhenActive( string spriteNameOrURL, bool isURL )
    {
		_spriteNameOrURL = spriteNameOrURL;
		// Clearing the flag lets the next StartSpriteLoad begin a new load even if one is in
		// progress; StopAllCoroutines there drops the old one.
		_isLoading = false;
		_loadFromURL = isURL;
		if( gameObject.activeInHierarchy ) {
			StartSpriteLoad();
		}
    }

	private void StartSpriteLoad()
	{
		if( !string.IsNullOrEmpty( _spriteNameOrURL ) && !_isLoading ) {
            _isLoading = true;
			// Stops any earlier load and spinner coroutine so an older request cannot overwrite
			// the new sprite.
			StopAllCoroutines();

			// The spinner is only wanted when the asset is not already local; the check uses the
			// name or URL as the key in both modes.
			if( !AssetManager.Instance.IsAssetDownloaded( _spriteNameOrURL )) {
				_hasLoadingIndicator = true;
				StartCoroutine( AddLoadingIndicatorPrefab());
			}
			StartCoroutine( AsyncLoadImageSprite());

		}
	}

    private IEnumerator AsyncLoadImageSprite()
    {
		Texture2D loadedTexture = null;

		if (_loadFromURL) {

			if( !_cachedImages.TryGetValue( _spriteNameOrURL, out loadedTexture)) {
				DownloadRequest<Texture2D> request = DownloadManager.Instance.DownloadAsset<Texture2D>(_spriteNameOrURL, false );
				yield return StartCoroutine( request );
				
				loadedTexture = request.DownloadAsset;
				_cachedImages[_spriteNameOrURL] = loadedTexture; 
			}
		} else {

			AssetLoadRequest assetLoadRequest = AssetManager.Instance.LoadAsset( _spriteNameOrURL, true );
		
			if( !assetLoadRequest.IsFinished ) {
				yield return StartCoroutine( assetLoadRequest );
			}

			loadedTexture = assetLoadRequest.Asset<Texture2D>();

		}

		if( loadedTexture == null ) {
			// On failure the component stays attached and _isLoading stays true, so no retry
			// happens until LoadSpriteWhenActive is called again or the object is re-enabled.
			ImageFinishedLoadingCallback(false);
			yield break;
		}

		// Pivot (0.5, 0.5) centres the sprite on the transform.
		SpriteRendererComponent.sprite = Sprite.Create( loadedTexture, new Rect( 0,0, loadedTexture.width, loadedTexture.height ), defaultCenter );
        SpriteRendererComponent.enabled = true;
		
		if( _hasLoadingIndicator ) {
			Destroy( _spinner);
			_spinner = null;
		}
        ImageFinishedLoadingCallback(true);
        _complete = true;
		Cleanup();
		// Removing the component also triggers OnDestroy, which calls Cleanup again; that second
		// call is harmless.
		Destroy(this);
    }

	private IEnumerator AddLoadingIndicatorPrefab()
	{
		SpriteRendererComponent.enabled = false;
        AssetLoadRequest spinnerAssetLoadRequest = AssetManager.Instance.LoadAsset( "LoadingSpinner.prefab", true );
        yield return StartCoroutine(spinnerAssetLoadRequest);

        // The image may have finished while the spinner prefab was loading; adding a spinner then
        // would leave it behind.
        if( _complete ) {
            yield break;
        }

        GameObject prefab = spinnerAssetLoadRequest.Asset<GameObject>();
        if( prefab == null ) {
			yield break;
		}

		// Guards against a second spinner when loads overlap.
		if( _spinner == null ) {
			_spinner = Instantiate( prefab );
			_spinner.name = _spinnerName;
			_spinner.transform.SetParent( gameObject.transform, false );
			
		}

	}

}

}
