/*
 * Makes a cell stretch when selected and settle back when deselected, by driving localScale from
 * two curves built in Start. Each grow or shrink first stops any running coroutine, so only one
 * animation sets the scale at a time. Mesh merging on the cell is turned off when a grow or shrink
 * starts and turned back on only when a shrink ends. If the component is inactive, the end scale
 * is set at once, since no coroutine can run.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using Belsavel.CellBoard;
using Belsavel;
using Belsavel.Core;
using Belsavel.InputHandling;

namespace Belsavel.Core
{
  public class TapGrow : MonoBehaviour, ISelectionSubscriber
  {
    public AnimationCurve growScaleCurve;
    public AnimationCurve shrinkScaleCurve;
    public float growAmount = 0.55f;
    public float growTime = 0.125f;
    public float shrinkTime = 0.125f;
    float startTime, endTime;
    /// <summary>
    /// Tangent slope for both curves: negative on the grow curve, positive on the shrink curve.
    /// </summary>
    float kTangentAngle = 0.5f;
    /// <summary>
    /// Share of the growth given to x and z; y takes the full amount.
    /// </summary>
    float kLocalScaleOffset = 0.25f;
    Keyframe[] growScaleCurveKs = new Keyframe[2];
    Keyframe[] shrinkScaleCurveKs = new Keyframe[2];
    Vector3 startScale;
    Cell _cell;

    void Start()
    {
      // The base scale is taken once here, so every grow and shrink is relative to the scale at
      // Start.
      startScale = gameObject.transform.localScale;
      _cell = gameObject.GetComponent<Cell> ();

      // Keyframe is a struct; setting its tangents through the array element changes the stored
      // key before the curve is built. The curves built here replace any set in the inspector.
      growScaleCurveKs [0] = new Keyframe (0.0f, 0.0f);
      growScaleCurveKs [0].outTangent = -kTangentAngle;
      growScaleCurveKs [1] = new Keyframe (1.0f, growAmount);
      growScaleCurveKs [1].inTangent = -kTangentAngle;
      growScaleCurve = new AnimationCurve (growScaleCurveKs);

      shrinkScaleCurveKs [0] = new Keyframe (0.0f, growAmount);
      shrinkScaleCurveKs [0].outTangent = kTangentAngle;
      shrinkScaleCurveKs [1] = new Keyframe (1.0f, 0.0f);
      shrinkScaleCurveKs [1].inTangent = kTangentAngle;
      shrinkScaleCurve = new AnimationCurve (shrinkScaleCurveKs);
    }

    #region ISelectionSubscriber implementation

    public void OnManagedSelection()
    {
      StartGrow ();
    }

    public void OnManagedDeselection()
    {
      StartShrink ();
    }

    /// <summary>
    /// Checks activeSelf only, so a parent being inactive does not count.
    /// </summary>
    public bool IsActive()
    {
      return gameObject.activeSelf;
    }

    #endregion

    public void StartGrow()
    {
      StopAllCoroutines ();
      startTime = Time.time;
      endTime = Time.time + growTime;
      // Merging stays off for as long as the cell is grown; only StopAnimation turns it back on.
      if (_cell != null && _cell.MeshMergeController != null)
      {
        _cell.MeshMergeController.DisableMerge ();
      }
      if (this.isActiveAndEnabled)
      {
        StartCoroutine (SmoothGrow ());
      }
      else
      {
        // A coroutine cannot start on an inactive behaviour, so the grown scale is set directly.
        UpdateTransform (growAmount);
      }
    }

    public void StartShrink()
    {
      StopAllCoroutines ();
      startTime = Time.time;
      endTime = Time.time + shrinkTime;
      if (_cell != null && _cell.MeshMergeController != null)
      {
        _cell.MeshMergeController.DisableMerge ();
      }
      if (this.isActiveAndEnabled)
      {
        StartCoroutine (SmoothShrink ());
      }
      else
      {
        UpdateTransform (0.0f);
        StopAnimation ();
      }
    }

    void UpdateTransform(float scale)
    {
      // With startScale (1, 1, 1) and growAmount 0.55, the grown scale is (1.1375, 1.55, 1.1375).
      this.gameObject.transform.localScale = new Vector3 (startScale.x + scale * kLocalScaleOffset, startScale.y + scale, startScale.z + scale * kLocalScaleOffset);
    }

    IEnumerator SmoothGrow()
    {
      while (Time.time < endTime)
      {
        // The curve input runs from 0 toward 1 over growTime. With a zero duration the loop never
        // runs, so no division by zero happens.
        float scale = growScaleCurve.Evaluate ((Time.time - startTime) / (endTime - startTime));
        UpdateTransform (scale);
        yield return CoroutineHelper.WaitForEndOfFrame;
      }
      // The last frame rarely lands on exactly 1, so the end value is set after the loop.
      UpdateTransform (growAmount);
    }

    IEnumerator SmoothShrink()
    {
      while (Time.time < endTime)
      {
        float scale = shrinkScaleCurve.Evaluate ((Time.time - startTime) / (endTime - startTime));
        UpdateTransform (scale);
        yield return CoroutineHelper.WaitForEndOfFrame;
      }
      UpdateTransform (0.0f);
      StopAnimation ();
    }

    void StopAnimation()
    {
      if (_cell != null && _cell.MeshMergeController != null)
      {
        _cell.MeshMergeController.ReenableMerge ();
      }
    }
  }
}
