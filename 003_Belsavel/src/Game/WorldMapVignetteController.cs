/*
 * Runs a world map vignette for one level. It instantiates the vignette's animations, and on
 * unlock also plays an unlock scene and a scripted conversation across up to five speech bubbles.
 * It signals the end of the unlock through a one-shot callback. Unlock reads the message cached by
 * Setup, so Setup with a message has to come first. A tap on the invisible button skips to the
 * next script line, or after the last line finishes the unlock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Audio;

namespace Belsavel.Game
{
  [DisallowMultipleComponent]
  public class WorldMapVignetteController : MonoBehaviour
  {
    public int levelId;
    public List<SpriteRenderer> _animationPlaceholders;

    [Header("Character Speech Bubbles:")]
    [Tooltip("1st character's bubble")]
    public WorldMapSpeechBubble speechBubble1;

    [Tooltip("2nd character's bubble")]
    public WorldMapSpeechBubble speechBubble2;

    [Tooltip("3rd character's bubble")]
    public WorldMapSpeechBubble speechBubble3;

    [Tooltip("4th character's bubble")]
    public WorldMapSpeechBubble speechBubble4;

    [Tooltip("5th character's bubble")]
    public WorldMapSpeechBubble speechBubble5;

    [Tooltip("An invisible button needs to be placed in front of the animated scene")]
    public Button invisibleButton;

    private WorldMapVignetteMessage _message;
    /// <summary>
    /// Added to the sorting orders of loaded animation renderers and bubble canvases, which layers
    /// this vignette against others.
    /// </summary>
    private int _sortingOrder;

    private bool _unlocked;
    private Action _unlockCallback;

    private List<WorldMapSpeechBubble> _speechBubbles = new List<WorldMapSpeechBubble>();
    private int _currentScriptIndex = -1;
    public bool Unlocked { get { return _unlocked; } }

    public void Setup(WorldMapVignetteMessage message, int sortingOrder, bool unlocked)
    {
      // Invalid data
      if (message == null)
      {
        // With no message, only the bubbles are hidden, and any previously cached message and
        // settings are kept.
        this.ResetConversation();
        return;
      }

      _message = message;
      _sortingOrder = sortingOrder;
      _unlocked = unlocked;
      // Bubbles are collected and hidden whether or not the vignette is unlocked.
      this.SetupConversation();

      if (_unlocked)
      {
        this.SetupAnimations(false);

        if (invisibleButton != null)
        {
          // Removing before adding keeps a single OnTap listener when Setup runs again for an
          // unlocked vignette.
          invisibleButton.onClick.RemoveListener(OnTap);
          invisibleButton.onClick.AddListener(OnTap);
        }
      }
    }

    public void SetupLocked()
    {
      this.ResetConversation();
    }

    public void Unlock(Action callback = null)
    {
      // Only the latest callback is kept, and OnUnlock calls it at most once.
      _unlockCallback = callback;
      _unlocked = true;
      // Autoplay makes the first animation that loads start the unlock scene and the conversation.
      this.SetupAnimations(true);

      if (invisibleButton != null)
      {
        invisibleButton.onClick.AddListener(OnTap);
      }
    }

    private void OnUnlock()
    {
      // Clearing after the call makes the callback one-shot. Several paths reach OnUnlock: load
      // failures, the end of the conversation, and a tap past the last line.
      if (_unlockCallback != null)
      {
        _unlockCallback();
        _unlockCallback = null;
      }
    }

    // Placeholders could have been used as a substitute while the vignette assets are loading.
    // We want to disable them once the assets have loaded.
    private void DisablePlaceholders()
    {
      if (_animationPlaceholders != null)
      {
        for (int i = 0; i < _animationPlaceholders.Count; i++)
        {
          if (_animationPlaceholders[i] != null)
          {
            _animationPlaceholders[i].enabled = false;
          }
        }
      }
    }

    private void SetupAnimations(bool autoplay)
    {
      // Each animation loads asynchronously with its own callback. With autoplay, the unlock scene
      // and conversation start only for the first loaded animation.
      bool unlockStarted = false;
      // With autoplay and no animation that loads, nothing starts the unlock scene, so the unlock
      // callback fires here: at once without animations, or once the last one failed to load.
      int animationsNotFailed = _message.animationNames.Count;
      if (autoplay && animationsNotFailed == 0)
      {
        this.OnUnlock();
      }
      for (int i = 0; i < _message.animationNames.Count; i++)
      {
        // Captured for use inside the nested load callbacks.
        GameObject gameObjectRef = this.gameObject;
        string animationName = _message.animationNames[i];
        PrefabLoader.InstantiateOnObject(gameObjectRef, animationName, (GameObject animation) =>
        {
          if (animation != null)
          {
            // Offsets the loaded animation's renderer sorting orders by _sortingOrder, passing the
            // full int range as limits.
            animation.OffsetRenderersSortingOrderInRange(_sortingOrder, int.MinValue, int.MaxValue);
            if (autoplay)
            {
              if (unlockStarted) return;
              unlockStarted = true;
              // Load and play the unlock animation
              string unlockScene = AssetRegistry.Instance.GetAssetName("WORLD_MAP_SCENE_UNLOCK");
              PrefabLoader.InstantiateOnObject(gameObjectRef, unlockScene, (GameObject loadedObject) =>
              {
                this.DisablePlaceholders();
                AudioController.Instance.PlaySFX("sfx_level_progress.wav");

                // The conversation starts after 2 s. If it cannot start because the message,
                // scripts or bubbles are missing, the unlock completes at once.
                bool conversation_starts = StartConversation(0, 2.0f);
                if(!conversation_starts)
                {
                  this.OnUnlock();
                }
              }, null, this.OnUnlock);
            }
            else
            {
              this.DisablePlaceholders();
              this.OnUnlock();
            }
          }
        }, null, () =>
        {
          // Counts failures down from the animation count. With 3 animations that all fail, the
          // third failure reaches 0 and completes the unlock. If any animation loads, the count
          // never reaches 0.
          if (autoplay && --animationsNotFailed == 0)
          {
            this.OnUnlock();
          }
        });
      }
    }

    //
    // Speech Bubbles
    //

    private void SetupConversation()
    {
      // Bubbles are addressed by list position, so an unset bubble shifts the later ones down.
      // With speechBubble2 unset, characterPosition 1 goes to speechBubble3.
      if (speechBubble1 != null) _speechBubbles.Add(speechBubble1);
      if (speechBubble2 != null) _speechBubbles.Add(speechBubble2);
      if (speechBubble3 != null) _speechBubbles.Add(speechBubble3);
      if (speechBubble4 != null) _speechBubbles.Add(speechBubble4);
      if (speechBubble5 != null) _speechBubbles.Add(speechBubble5);

      if (_speechBubbles != null)
      {
        for (int i = 0; i < _speechBubbles.Count; i++)
        {
          var downgradedCanvas = _speechBubbles[i].canvas;
          if (downgradedCanvas != null)
          {
            downgradedCanvas.overrideSorting = true;
            downgradedCanvas.sortingLayerName = "WorldMapRegion";
            // Adds to the canvas's own order instead of replacing it, which keeps the bubbles'
            // order among themselves.
            downgradedCanvas.sortingOrder += _sortingOrder;
          }
          _speechBubbles[i].Hide();
        }
      }
    }

    private void ResetConversation()
    {
      if (_speechBubbles != null)
      {
        for (int i = 0; i < _speechBubbles.Count; i++)
        {
          _speechBubbles[i].Hide();
        }
      }
    }

    /// <summary>
    /// Returns false without scheduling anything; callers then complete the unlock themselves.
    /// </summary>
    private bool StartConversation(int scriptIndex=0, float initialDelay=0)
    {
      // Cached unlock message and speech bubbles should be set before invoking this method.
      if (_message == null || _speechBubbles == null || _speechBubbles.Count == 0 || _message.scripts == null)
        return false;

      StartCoroutine(ContinueConversation(scriptIndex, initialDelay));
      return true;
    }

    //Sends scripts to display one by one via Coroutine
    private IEnumerator ContinueConversation(int scriptIndex, float initialDelay = 0)
    {
      yield return new WaitForSeconds(initialDelay);
      for (int i = scriptIndex; i < _message.scripts.Count; i++)
      {
        // Stored so a tap knows which line to skip past.
        _currentScriptIndex = i;
        var scriptMessage = _message.scripts[i];
        // The delay is in milliseconds. A delay of 1500 shows the line for 1.5 s, and with the 0.5
        // s gap after hiding, that line takes 2 s in all.
        float delay = scriptMessage.delay / 1000.0f;
        this.ShowSpeechBubble(scriptMessage.characterPosition, scriptMessage.script);
        yield return new WaitForSeconds(delay);
        this.ShowSpeechBubble(scriptMessage.characterPosition, null);
        yield return new WaitForSeconds(0.5f);
      }

      // After the last line every bubble is hidden and the unlock completes.
      this.ResetConversation();
      this.OnUnlock();
    }

    private void SpeedupConversation()
    {
      // Stops the running conversation coroutine, and any other coroutine on this component,
      // before jumping ahead.
      StopAllCoroutines();
      this.ResetConversation();

      // With 4 lines, a tap while index 1 shows restarts at index 2 with no initial delay. A tap
      // during index 3 passes the end, resets to -1 and completes the unlock.
      _currentScriptIndex++;
      if (_message.scripts != null && _currentScriptIndex >= 0 && _currentScriptIndex < _message.scripts.Count)
      {
        this.StartConversation(_currentScriptIndex);
      }
      else
      {
        _currentScriptIndex = -1;
        this.OnUnlock();
      }
    }

    // Currently not used, restarts the conversation from the beginning
    private void RestartConversation()
    {
      StopAllCoroutines();
      this.ResetConversation();
      _currentScriptIndex = -1;
      this.StartConversation();
    }

    private void ShowSpeechBubble(int characterPosition, string text)
    {
      // Positions beyond the collected bubbles are ignored.
      if (_speechBubbles == null || characterPosition >= _speechBubbles.Count )
        return;
      var speechBubble = _speechBubbles[ characterPosition ];
      // Null or empty text hides the bubble, which is how the coroutine ends each line.
      if (!string.IsNullOrEmpty(text))
      {
        speechBubble.Show();
        speechBubble.Text = text;
      }
      else
      {
        speechBubble.Hide();
      }
    }

    // Invisible Button

    private void OnTap()
    {
      this.SpeedupConversation();
    }

  }
}
