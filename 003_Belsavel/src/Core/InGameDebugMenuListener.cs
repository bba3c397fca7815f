using System.Collections.Generic;
using Belsavel.S8Linq;
using UnityEngine;

namespace Belsavel.Core
{
  /// <summary>
  /// Pops up a debug menu for testing out items in game.
  /// </summary>
  /// <remarks>
  /// This class is meant to be included in almost ANY project that needs it,
  /// regardless of project type (no domain knowledge is required to use this class).
  /// 
  /// To use this class, add a singleton to your scene that currently listens for
  /// debug swipes and trigger the Initialize method on it.
  /// </remarks>
  public class InGameDebugMenuListener : MonoBehaviour
  {
#region Functionality Methods
    
    /// <summary>
    /// Parents to try when no main view manager exists.
    /// </summary>
    private static readonly HashSet<string> kPrioritizedCanvasNames = new HashSet<string>
    {
      "LoginCanvas",
    };

    private static InGameDebugMenuListener _instance;
    /// <summary>
    /// Created on first access and kept across scene loads. It stays inert until Initialize enables
    /// it.
    /// </summary>
    public static InGameDebugMenuListener Instance
    {
      get
      {
        if (_instance == null)
        {
          var gameObject = new GameObject("InGameDebugMenuListener");
          DontDestroyOnLoad(gameObject);

          _instance = gameObject.AddComponent<InGameDebugMenuListener>();
        }
        return _instance;
      }
    }

    private int _previousTouchCount;
    private bool _cachedTouch;

    /// <summary>
    /// True until Initialize allows the menu, so Update and menu creation do nothing before then.
    /// </summary>
    private bool _disabled = true;
    private InGameDebugMenu _inGameDebugMenu;

    private InGameDebugMenu InGameDebugMenu
    {
      get
      {
        if (_disabled)
        {
          return null;
        }

        if (_inGameDebugMenu == null)
        {
          var mainViewManager = UI.ViewManagerRegistry.MainViewManager;
          GameObject parent = mainViewManager != null ? mainViewManager.gameObject : null;

          // Fallback parent: a canvas named in kPrioritizedCanvasNames, otherwise the first canvas
          // returned.
          if (parent == null)
          {
            var otherCanvases = FindObjectsOfType<Canvas>();
            if (otherCanvases == null || otherCanvases.Length <= 0)
            {
              UnityEngine.Debug.LogError("Could not find any canvas in the scene, will not create InGameDebugMenu right now!");
              return null;
            }

            var prioritizedCanvas = otherCanvases
              .GetWhereEnumerable(otherCanvas => kPrioritizedCanvasNames.Contains(otherCanvas.gameObject.name))
              .TakeFirst();
            if (prioritizedCanvas == null)
            {
              prioritizedCanvas = otherCanvases[0];
            }

            parent = prioritizedCanvas.gameObject;
          }

          // Loaded under the chosen parent, then made inactive, so the first toggle shows it.
          _inGameDebugMenu = ResourcesUtils.Load<InGameDebugMenu>(
              "InGameDebugMenu", parent, false);

          // This gameObject will be disabled by default once it initializes
          _inGameDebugMenu.gameObject.SetActive(false);
        }

        return _inGameDebugMenu;
      }
    }

#endregion

#region MonoBehaviour Callbacks

    private void Update()
    {
      if (_disabled)
      {
        return;
      }

      int touchCount = Input.touchCount;
      // Fires only on the frame the touch count changes to 3, so holding three fingers does not
      // toggle every frame.
      bool didTripleTap = _previousTouchCount != touchCount && touchCount == 3;
      // _cachedTouch repeats a toggle that could not create the menu (no canvas yet) on each frame
      // until it succeeds.
      if (Input.GetKeyDown(KeyCode.G) || didTripleTap || _cachedTouch)
      {
        // Cleared first. ToggleDebugMenu sets it again if the menu still cannot be created.
        _cachedTouch = false;
        ToggleDebugMenu();
      }

      _previousTouchCount = touchCount;
    }

#endregion

#region Public Methods

    public void Initialize()
    {
      // Release builds for non-testing users turn off Update and keep every entry point inert.
      if (!UnityEngine.Debug.isDebugBuild && !UserInfo.Instance.IsTestingUser)
      {
        enabled = false;
        _disabled = true;
        return;
      }

      _disabled = false;
      return;
    }

    public bool IsActivated()
    {
      // Reads the field, not the property, so this check never creates the menu.
      if (_disabled || _inGameDebugMenu == null)
      {
        return false;
      }
      return _inGameDebugMenu.isActiveAndEnabled;
    }

    public void ToggleDebugMenu()
    {
      if (_disabled)
      {
        return;
      }

      if (InGameDebugMenu == null)
      {
        _cachedTouch = true;
      }
      else
      {
        InGameDebugMenu.gameObject.ToggleActive();
      }
    }

#endregion
  }
}
