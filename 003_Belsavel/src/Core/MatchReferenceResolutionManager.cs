/*
 * Sets the game's screen resolution from the desktop resolution recorded at start. When matching
 * is on and the desktop is larger than a configured reference resolution, the result is scaled
 * down to it. Initialize must run before FinishInitialization, which reads the reference size and
 * flags from SharedConstants. A change of size pauses cameras, turns off the snapshotter and
 * disables every Canvas, then restores them two frames after Screen.SetResolution.
 */
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core.AppConstants;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;

namespace Belsavel.Core
{
  public static class MatchReferenceResolutionManager
  {
    /// <summary>
    /// kReferenceResolution returns this value until FinishInitialization has set a real reference.
    /// </summary>
    public static readonly Vector2 kMaxVector2 = new Vector2 (float.MaxValue, float.MaxValue);
    public static Vector2 kReferenceResolution
    {
      get
      {
        return _referenceResolution ?? kMaxVector2;
      }
    }

    /// <summary>
    /// Filled once by Initialize and never updated, so later refreshes always scale from the
    /// start-up desktop size.
    /// </summary>
    public static Vector2 kStartResolution;
    public static bool kStartedFullScreen;

    private static Vector2? _referenceResolution = null;
    private static bool _matchReferenceResolution = false;
    private static bool _initialized = false;
    private static bool _matchToReferenceResolutionHeight;
    private static float _minDownsizePercentage;

    private static CoroutineHelper _clearCoroutine = null;
    private static HashSet<Behaviour> _behavioursToReenable = new HashSet<Behaviour> ();
    public static bool MatchReferenceResolution
    {
      get
      {
        return _matchReferenceResolution;
      }
      // Changing the value re-applies the resolution at once; setting the same value does nothing.
      set
      {
        if (_matchReferenceResolution == value)
        {
          return;
        }

        _matchReferenceResolution = value;
        RefreshResolution ();
      }
    }

    public static void Initialize()
    {
      if (!_initialized)
      {
        // The _initialized guard keeps repeated calls from overwriting the start-up values.
        kStartResolution = new Vector2 (Screen.currentResolution.width, Screen.currentResolution.height);
        kStartedFullScreen = Screen.fullScreen;
        _initialized = true;
      }
    }

    public static void FinishInitialization()
    {
      if (!SharedConstants.Instance.HasData ())
      {
        UnityEngine.Debug.LogError ("FinishInitialization - no data in SharedConstants!");
        return;
      }

      _matchToReferenceResolutionHeight = SharedConstants.Instance.MatchToReferenceResolutionHeight;
      _minDownsizePercentage = SharedConstants.Instance.MinDownsizePercentage;
      _referenceResolution = new Vector2 (
        SharedConstants.Instance.ReferenceResolutionWidth,
        SharedConstants.Instance.ReferenceResolutionHeight
      );
      // If this setter changes the flag it refreshes already; the explicit refresh that follows
      // covers the case where it did not, and returns early if the screen already has the size.
      MatchReferenceResolution = SharedConstants.Instance.MatchReferenceResolution;

      RefreshResolution ();
    }


    private static void RefreshResolution()
    {
      if (_referenceResolution == null)
      {
        return;
      }

      int width = 0, height = 0;

      var desktopResolution = kStartResolution;
      // isLandscape is true when height exceeds width. When that disagrees with the game's
      // portrait flag, the desktop size is swapped to match the game's orientation.
      bool isLandscape = (desktopResolution.y > desktopResolution.x);
      bool performFlip = isLandscape != DeviceUtils.IsGamePortraitOrientation ();

      if (performFlip)
      {
        desktopResolution = desktopResolution.FlipXY ();
      }

      if (MatchReferenceResolution)
      {
        var newResolution = kReferenceResolution;
        bool scaleToLongestEdge = _matchToReferenceResolutionHeight;

        bool resolutionFound = newResolution.y > newResolution.x;
        if (resolutionFound != DeviceUtils.IsGamePortraitOrientation ())
        {
          newResolution = newResolution.FlipXY ();
          // When the reference is flipped to the game's orientation, the choice of edge flips too,
          // so the same physical edge is matched.
          scaleToLongestEdge = !scaleToLongestEdge;
        }



        float targetResolution = scaleToLongestEdge ? newResolution.y : newResolution.x;
        float scaleEdge = scaleToLongestEdge ? desktopResolution.y : desktopResolution.x;
        float otherEdge = scaleToLongestEdge ? desktopResolution.x : desktopResolution.y;

        // Only scales down. With desktop 2560x1440, reference 1920x1080 and height matching, the
        // edge is 1440 against 1080. That gives ratio 0.75 and 1920x1080, unless
        // _minDownsizePercentage is higher and caps the shrink.
        if (scaleEdge > targetResolution)
        {
          float ratio = targetResolution / scaleEdge;
          if (ratio < _minDownsizePercentage)
          {
            ratio = _minDownsizePercentage;
          }

          int scaledTargetedResolution = (int)(scaleEdge * ratio);
          int scaledOtherEdge = (int)(otherEdge * ratio);

          if (scaleToLongestEdge)
          {
            width = scaledOtherEdge;
            height = scaledTargetedResolution;
          }
          else
          {
            width = scaledTargetedResolution;
            height = scaledOtherEdge;
          }
        }
        else
        {
          // The desktop is already at or below the reference, so its size is kept.
          width = (int)desktopResolution.x;
          height = (int)desktopResolution.y;
        }
      }
      else
      {
        width = (int)desktopResolution.x;
        height = (int)desktopResolution.y;
      }


      if (Screen.width == width && Screen.height == height)
      {
        return;
      }

      // Re-enables anything left disabled by an earlier change that is still pending, and stops
      // its coroutine before a new cycle begins.
      EnableAndClearAllCachedBehaviours ();

      CameraUtils.PauseAllCameras (null);
      Snapshotter.DisableSnapshotter ();

      // A set, so a Canvas already listed is not added twice.
      _behavioursToReenable.UnionWith (GameObject.FindObjectsOfType<Canvas> ());

      foreach (Behaviour behaviour in _behavioursToReenable)
      {
        behaviour.enabled = false;
      }

      Screen.SetResolution (width, height, kStartedFullScreen);

      // Two frames of delay give the new resolution time to take effect before canvases and
      // cameras come back.
      _clearCoroutine = CoroutineHelper.StartCoroutine (EnableAndClearAllCachedBehavioursAfterTwoFrames (), null);
    }

    private static IEnumerator EnableAndClearAllCachedBehavioursAfterTwoFrames()
    {
      yield return null;
      yield return null;

      EnableAndClearAllCachedBehaviours ();
    }

    private static void EnableAndClearAllCachedBehaviours()
    {
      if (_clearCoroutine != null)
      {
        _clearCoroutine.Stop ();
        _clearCoroutine = null;
      }

      foreach (Behaviour behaviour in _behavioursToReenable)
      {
        // Unity's null check skips canvases destroyed while they were disabled.
        if (behaviour != null)
        {
          behaviour.enabled = true;
        }
      }

      _behavioursToReenable.Clear ();

      CameraUtils.ResumeAllCameras (null);
      Snapshotter.EnableSnapshotter ();
    }
  }
}
