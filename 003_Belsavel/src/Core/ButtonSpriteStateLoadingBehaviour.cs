/*
 * Loads the pressed and disabled sprites of the required Button through the asset manager and
 * applies them as the button's sprite state. LoadButtonSpritesWhenActive stores the names, and
 * Update retries StartSpriteLoad every frame, so loading starts once the component is active. The
 * _isLoading flag keeps a single coroutine running. OnDisable clears that flag so the load can
 * restart after re-enabling. On success the component destroys itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Core {
// Loads the pressed and disabled sprites of a button asynchronously once the component is active.
// When loaded, they are applied to the button's sprite state and the component removes itself.

[RequireComponent(typeof(Button))]
public class ButtonSpriteStateLoadingBehaviour : MonoBehaviour
{
    private string _buttonPressedSpriteName;
    private string _buttonDisabledSpriteName;
    private bool _isLoading;
    /// <summary>
    /// Normalized pivot, so (0.5, 0.5) centres each created sprite on its texture.
    /// </summary>
    private Vector2 defaultCenter = new Vector2(0.5f, 0.5f);
    private Button _buttonComponent;

    // ----- Properties -----

    private Button ButtonComponent
    {
        get
        {
            if (_buttonComponent == null)
            {
                _buttonComponent = GetComponent<Button>();
            }
            return _buttonComponent;
        }
    }

    // ----- Update methods ----- 

    void Update()
    {
        // Polling here is what starts a deferred load; the _isLoading check inside keeps this from
        // starting a coroutine every frame.
        StartSpriteLoad();
    }

    void OnDisable()
    {
        // Coroutines stop when the object is disabled, so the load must be allowed to start again.
        _isLoading = false;
    }

    public void LoadButtonSpritesWhenActive(string pressedSpriteName, string disabledSpriteName)
    {
        _buttonPressedSpriteName = pressedSpriteName;
        _buttonDisabledSpriteName = disabledSpriteName;
        // Clearing the flag lets a new request restart even while an older load is still running.
        _isLoading = false;
        if (isActiveAndEnabled)
        {
            StartSpriteLoad();
        }
    }

    private void StartSpriteLoad()
    {
        if(!string.IsNullOrEmpty(_buttonPressedSpriteName) || !string.IsNullOrEmpty(_buttonDisabledSpriteName))
        {
            if (!_isLoading)
            {
                _isLoading = true;
                // Stops any earlier load so its sprites cannot overwrite those of the newer names.
                StopAllCoroutines();
                StartCoroutine(AsyncLoadSprites());
            }
        }
    }

    private IEnumerator AsyncLoadSprites()
    {
        Sprite pressedSprite = null;
        Sprite disabledSprite = null;

        if(!string.IsNullOrEmpty(_buttonPressedSpriteName))
        {
            AssetLoadRequest assetLoadRequest = AssetManager.Instance.LoadAsset(_buttonPressedSpriteName, true);

            if (!assetLoadRequest.IsFinished)
            {
                // Waits only when the request is still pending; an already finished request is
                // read at once.
                yield return StartCoroutine(assetLoadRequest);
            }

            Texture2D loadedTexture = assetLoadRequest.Asset<Texture2D>();

            if (loadedTexture == null)
            {
                // On failure the component stays attached and _isLoading stays true, and the
                // disabled sprite is never tried.
                yield break;
            }

            pressedSprite = Sprite.Create(loadedTexture, new Rect(0, 0, loadedTexture.width, loadedTexture.height), defaultCenter);
        }

        if (!string.IsNullOrEmpty(_buttonDisabledSpriteName))
        {
            AssetLoadRequest assetLoadRequest = AssetManager.Instance.LoadAsset(_buttonDisabledSpriteName, true);

            if (!assetLoadRequest.IsFinished)
            {
                yield return StartCoroutine(assetLoadRequest);
            }           

            Texture2D loadedTexture = assetLoadRequest.Asset<Texture2D>();

            if (loadedTexture == null)
            {
                yield break;
            }

            disabledSprite = Sprite.Create(loadedTexture, new Rect(0, 0, loadedTexture.width, loadedTexture.height), defaultCenter);
        }

        if (pressedSprite != null || disabledSprite != null)
        {
            // A fresh SpriteState replaces the whole state, so sprites such as highlighted are
            // cleared.
            SpriteState state = new SpriteState();

            state.pressedSprite = pressedSprite;
            state.disabledSprite = disabledSprite;

            ButtonComponent.spriteState = state;
        }

        // Removes only this component, which also ends the Update polling.
        Destroy(this);
    }
}

}
