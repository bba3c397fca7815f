/*
 * Checks that pressing a second tappable or selectable object still works after the first object
 * was hidden during or right after its own press. Each test starts the engine host with a fresh
 * data directory and advances it in half-second steps between presses. Objects are destroyed in
 * finally blocks so later tests in the shared collection start clean.
 */
using System;
using System.IO;
using Belsavel.InputHandling;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>
/// xUnit does not run tests in the same collection in parallel, so these tests never drive the
/// shared engine host at the same time as other tests in that collection.
/// </summary>
[Collection("EngineHost")]
public class InputTests
{
    class HidingTapListener : MonoBehaviour
    {
        public int Taps;
        /// <summary>
        /// The tapped object is deactivated inside the callback, so the first press hides its
        /// object while that tap is still being handled.
        /// </summary>
        void OnObjectTapped(TappableObject tapped) { Taps++; tapped.gameObject.SetActive(false); }
    }

    [Fact]
    public void ATappableObjectHiddenAtTapStartLetTheNextObjectBeTapped()
    {
        // A GUID in the directory name gives every run its own empty data path.
        EngineHost.Init(Path.Combine(Path.GetTempPath(), "belsavel-input-tests-" + Guid.NewGuid().ToString("N")), Path.GetTempPath());
        var listener = new GameObject("TapListener").AddComponent<HidingTapListener>();
        var first = new GameObject("First").AddComponent<TappableObject>();
        var second = new GameObject("Second").AddComponent<TappableObject>();
        // Both objects report to one listener, so Taps counts presses across both objects.
        first.listener = second.listener = listener.gameObject;
        try
        {
            EngineHost.Step(0.5f);
            first.OnPointerDown(new PointerEventData(null));
            EngineHost.Step(0.5f);
            second.OnPointerDown(new PointerEventData(null));
        }
        finally
        {
            UnityEngine.Object.DestroyImmediate(first.gameObject);
            UnityEngine.Object.DestroyImmediate(second.gameObject);
            UnityEngine.Object.DestroyImmediate(listener.gameObject);
        }

        // Expects 2, one tap per press. If the hidden first object stopped the second tap, the
        // count would be 1.
        Assert.Equal(2, listener.Taps);
    }

    [Fact]
    public void ASelectableObjectHiddenMidTouchLetTheNextObjectBeSelected()
    {
        EngineHost.Init(Path.Combine(Path.GetTempPath(), "belsavel-input-tests-" + Guid.NewGuid().ToString("N")), Path.GetTempPath());
        var first = new GameObject("First").AddComponent<SelectableObject>();
        var second = new GameObject("Second").AddComponent<SelectableObject>();
        try
        {
            EngineHost.Step(0.5f);
            first.OnPointerDown(new PointerEventData(null));
            // The object is hidden after pointer down but before any pointer up, so the first
            // touch never completes.
            first.gameObject.SetActive(false);
            EngineHost.Step(0.5f);
            second.OnPointerDown(new PointerEventData(null));
            second.OnPointerUp(new PointerEventData(null));
            Assert.True(SelectionManager.Instance.IsSelected(second.gameObject));
        }
        finally
        {
            // Clearing the selection keeps the shared SelectionManager.Instance from carrying this
            // test's selection into the next test.
            SelectionManager.Instance.Deselect();
            UnityEngine.Object.DestroyImmediate(first.gameObject);
            UnityEngine.Object.DestroyImmediate(second.gameObject);
        }
    }
}
